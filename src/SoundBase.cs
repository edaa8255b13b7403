using UnityEngine;

/// <summary>
/// One sound SoundManager keeps in step with the game clock: the clip at SoundPath (loaded
/// through SoundManager.LoadAudioClip) played by an AudioSource on its own object. A looping sound
/// plays until stopped; a single one stops by itself once its clip has run. Destroy takes it out of
/// SoundManager and frees the object.
/// </summary>
public class SoundBase
{
    protected string soundPath;
    protected GameObject soundObject;
    protected AudioSource source;
    protected bool loop;
    protected float volume;
    protected float playTime;
    protected bool playing;

    public SoundBase(string _soundPath, bool _loop, float _volume)
    {
        soundPath = _soundPath;
        loop = _loop;
        volume = _volume;
        playTime = 0f;
        playing = false;
        soundObject = new GameObject();
        soundObject.name = "Sound " + _soundPath;
        source = (AudioSource)soundObject.AddComponent(typeof(AudioSource));
        source.clip = SoundManager.LoadAudioClip(_soundPath);
        source.loop = _loop;
        source.volume = _volume;
        SoundManager.AddSound(this);
    }

    public string SoundPath { get { return soundPath; } }
    public bool IsPlaying { get { return playing; } }

    public float Volume
    {
        get { return volume; }
        set
        {
            volume = value;
            if (source != null)
            {
                source.volume = value;
            }
        }
    }

    /// <summary>
    /// Called by SoundManager every frame with the frame's time.
    /// </summary>
    public virtual void Process(float _deltaTime)
    {
        if (!playing)
        {
            return;
        }
        playTime += _deltaTime;
        if (!loop && source != null && source.clip != null && playTime >= source.clip.length)
        {
            Stop();
        }
    }

    public virtual void Play()
    {
        playing = true;
        playTime = 0f;
        if (source != null)
        {
            source.Play();
        }
    }

    public virtual void Stop()
    {
        playing = false;
        playTime = 0f;
        if (source != null)
        {
            source.Stop();
        }
    }

    public virtual void Pause()
    {
        playing = false;
        if (source != null)
        {
            source.Pause();
        }
    }

    public virtual void Destroy()
    {
        Stop();
        SoundManager.RemoveSound(this);
        if (soundObject != null)
        {
            Object.Destroy(soundObject);
            soundObject = null;
            source = null;
        }
    }
}
