using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Not sure what this actually does. Probably handles sound stuff.
/// </summary>
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Changes are buffered and only applied at the start of Update, so sounds can be added or
    /// removed while Sounds is being iterated.
    /// </summary>
    private static List<SoundBase> Sounds;
    private static List<SoundBase> addedSoundBuffer;
    private static List<SoundBase> removedSoundsBuffer;
    /// <summary>
    /// Holds only one pending command; a second call in the same frame replaces the first.
    /// </summary>
    private static SoundControl nextFrame = SoundControl.none;

    protected static Dictionary<string, AudioClip> audioLibrary;

    /// <summary>
    /// woahhh just after the constructor.
    /// </summary>
    void Awake()
    {
        // Until this runs, AddSound and RemoveSound do nothing, and GetSound and LoadAudioClip
        // throw.
        Sounds = new List<SoundBase>();
        addedSoundBuffer = new List<SoundBase>();
        removedSoundsBuffer = new List<SoundBase>();
        audioLibrary = new Dictionary<string, AudioClip>();
    }

    /// <summary>
    /// Syncs all the sounds to the in-game clock.
    /// </summary>
    void Update()
    {
        // Buffered changes and any pending command are applied before processing, so sounds added
        // this frame get this frame's delta time.
        UpdateSoundList();

        foreach (SoundBase playSound in Sounds)
        {
            playSound.Process(Time.deltaTime);
        }
    }

    //apparently this is called once every frame.
    private void UpdateSoundList()
    {
        foreach (SoundBase playSound in addedSoundBuffer)
        {
            Sounds.Add(playSound);
        }
        foreach (SoundBase playSound in removedSoundsBuffer)
        {
            // Removals come after additions, so a sound added and removed in the same frame ends
            // up not in the list.
            Sounds.Remove(playSound);
        }

        addedSoundBuffer.Clear();
        removedSoundsBuffer.Clear();

        // Once a command runs it resets to none, so at most one bulk command runs per frame.
        if (nextFrame == SoundControl.playAll)
        {
            foreach (SoundBase playSound in Sounds)
            {
                playSound.Play();
            }
            nextFrame = SoundControl.none;
        }

        if (nextFrame == SoundControl.stopAll)
        {
            foreach (SoundBase playSound in Sounds)
            {
                playSound.Stop();
            }
            nextFrame = SoundControl.none;
        }

        if (nextFrame == SoundControl.pauseAll)
        {
            foreach (SoundBase playSound in Sounds)
            {
                playSound.Pause();
            }
            nextFrame = SoundControl.none;
        }

        if (nextFrame == SoundControl.killAll)
        {
            foreach (SoundBase playSound in Sounds)
            {
                playSound.Destroy();
            }
            nextFrame = SoundControl.none;
        }
    }

    /// <summary>
    /// Adds a sound to the to-be-added buffer (and keeps it unique).
    /// </summary>
    /// <param name="_newSound"></param>
    public static void AddSound(SoundBase _newSound)
    {
        if (addedSoundBuffer != null)
        {
            bool canAdd = true;

            // Only the pending buffer is checked for duplicate paths, not Sounds. A path that is
            // already playing can be added again.
            foreach (SoundBase check in addedSoundBuffer)
            {
                if (_newSound.SoundPath == check.SoundPath)
                {
                    canAdd = false;
                }
            }

            if (canAdd)
            {
                addedSoundBuffer.Add(_newSound);
            }
        }
    }

    /// <summary>
    /// Removes the sound from the sound buffer.
    /// </summary>
    /// <param name="_Sound"></param>
    public static void RemoveSound(SoundBase _Sound)
    {
        if (removedSoundsBuffer != null)
        {
            // No uniqueness check; removing a sound that is not in the list is harmless.
            removedSoundsBuffer.Add(_Sound);
        }
    }

    /// <summary>
    /// Returns a sound controller given a path to that sound controller.
    /// </summary>
    /// <param name="_path"></param>
    /// <returns></returns>
    public static SoundBase GetSound(string _path)
    {
        // Active sounds are searched before pending ones, so an active sound wins when both share
        // a path.
        foreach (SoundBase checker in Sounds)
        {
            if (checker.SoundPath == _path)
            {
                return checker;
            }
        }

        foreach (SoundBase checker in addedSoundBuffer)
        {
            if (checker.SoundPath == _path)
            {
                return checker;
            }
        }

        return null;
    }

    /// <summary>
    /// Manual triggers for when the sounds are played
    /// and stopped.
    /// </summary>
    public static void PlayAll()
    {
        nextFrame = SoundControl.playAll;
    }

    public static void PauseAll()
    {
        nextFrame = SoundControl.pauseAll;
    }

    public static void StopAll()
    {
        nextFrame = SoundControl.stopAll;
    }

    public static void KillAll()
    {
        nextFrame = SoundControl.killAll;
    }

    /// <summary>
    /// Loads an audio source (like a debris remover or explosion).
    /// </summary>
    /// <param name="_path"></param>
    /// <returns></returns>
    public static AudioClip LoadAudioClip(string _path)
    {
        AudioClip audioFile;
        // Each path is loaded from Resources at most once. A failed load caches null, so later
        // calls also return null without trying again.
        if (audioLibrary.ContainsKey(_path))
        {
            audioFile = audioLibrary[_path];
        }
        else
        {
            audioFile = (AudioClip)Resources.Load(_path);
            audioLibrary.Add(_path, audioFile);
        }
        return audioFile;
    }
}
