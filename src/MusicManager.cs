/*
 * Holds one persistent music state and advances it each frame. Awake registers the first instance
 * and keeps it across scene loads. The public calls change the track list, the queued list, the
 * timers and the channel slides. Update counts down delayed starts and fade-out stops, slides the
 * channel volumes, and steps to the next track every trackLength seconds, taking the queued list
 * when one is waiting.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the music across scenes: the loaded track list, the track playing, the queued list that
/// follows it and the volumes. Made once at startup; the music handlers drive it by events.
/// </summary>
public class MusicManager : MonoBehaviour
{
    private static MusicManager musicManager = null;

    // Set when a profile is created, so the kingdom starts its music from the beginning.
    public bool createNewProfile = false;

    private float volume = 1f;
    private List<string> tracks = new List<string>();
    /// <summary>
    /// Null means nothing is queued. Update takes the list once at the end of a track and sets this
    /// back to null.
    /// </summary>
    private List<string> nextTracks = null;
    private int currentTrack = -1;
    private bool playing = false;
    private float trackTime = 0f;
    // Per-channel volume slides: 0 the current tracks, 1 the next.
    private float[] channelVolume = new float[] { 1f, 0f };
    private float[] slideTarget = new float[] { 1f, 0f };
    private float[] slideSpeed = new float[] { 0f, 0f };
    private float destroyTimer = -1f;
    private float startTimer = -1f;

    // Length given to every track: no audio is decoded here.
    private const float trackLength = 120f;

    public static MusicManager GetMusicManager()
    {
        return musicManager;
    }

    public float Volume
    {
        get { return volume; }
        set { volume = Mathf.Clamp01(value); }
    }

    public bool Playing
    {
        get { return playing; }
    }

    public string CurrentTrack
    {
        get { return (currentTrack >= 0 && currentTrack < tracks.Count) ? tracks[currentTrack] : string.Empty; }
    }

    void Awake()
    {
        // A later copy removes its own object and returns before registering, so the first
        // instance and its state are kept.
        if (musicManager != null && musicManager != this)
        {
            Object.Destroy(gameObject);
            return;
        }
        musicManager = this;
        Object.DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (musicManager == this)
            musicManager = null;
    }

    public void LoadTracks(List<string> _tracks)
    {
        // The list is copied, so later changes to the caller's list do not reach the playing list.
        // Loading also stops play until StartTracks.
        tracks = new List<string>(_tracks);
        currentTrack = -1;
        playing = false;
    }

    public void StartTracks(float _delay)
    {
        if (_delay <= 0f)
            StartNow();
        else
            startTimer = _delay;
    }

    public void DestroyTracks(float _fadeTime)
    {
        if (_fadeTime <= 0f)
        {
            StopNow();
        }
        else
        {
            // The fade slide and the stop timer share the same time, so channel 0 reaches zero at
            // about the moment StopNow clears the tracks.
            SlideVolume(0, 0f, _fadeTime);
            destroyTimer = _fadeTime;
        }
    }

    public void SlideVolume(int _channel, float _target, float _time)
    {
        if (_channel < 0 || _channel >= channelVolume.Length)
            return;
        slideTarget[_channel] = _target;
        // A zero or negative time sets the volume at once and avoids dividing by zero. Example:
        // sliding from 1 to 0 over 2 seconds gives a speed of 0.5 a second.
        if (_time <= 0f)
        {
            channelVolume[_channel] = _target;
            slideSpeed[_channel] = 0f;
        }
        else
            slideSpeed[_channel] = Mathf.Abs(_target - channelVolume[_channel]) / _time;
    }

    /// <summary>
    /// The given list replaces the current one when the playing track ends.
    /// </summary>
    public void SwitchTracksAtEnd(List<string> _tracks)
    {
        nextTracks = new List<string>(_tracks);
    }

    /// <summary>
    /// Plays an intro once, then loops the theme.
    /// </summary>
    public void IntroLoopTheme(string _intro, string _loop, float _delay)
    {
        // Order matters: LoadTracks resets the index and stops play, then the loop is queued, then
        // play starts. Because (0 + 1) % 1 is 0, the one-track loop list then repeats itself.
        LoadTracks(new List<string> { _intro });
        SwitchTracksAtEnd(new List<string> { _loop });
        StartTracks(_delay);
    }

    private void StartNow()
    {
        startTimer = -1f;
        if (tracks.Count == 0)
            return;
        currentTrack = 0;
        trackTime = 0f;
        playing = true;
        // Restores full volume after a fade-out. A slide still running ends on the next frame,
        // because the volume already equals its target.
        channelVolume[0] = 1f;
        slideTarget[0] = 1f;
    }

    private void StopNow()
    {
        destroyTimer = -1f;
        playing = false;
        currentTrack = -1;
        tracks.Clear();
    }

    void Update()
    {
        float dt = Time.deltaTime;

        if (startTimer > 0f)
        {
            startTimer -= dt;
            if (startTimer <= 0f)
                StartNow();
        }

        if (destroyTimer > 0f)
        {
            destroyTimer -= dt;
            if (destroyTimer <= 0f)
                StopNow();
        }

        // The slide is linear, and Min and Max clamp it onto the target. That makes the exact
        // equality check below safe to rely on.
        for (int i = 0; i < channelVolume.Length; i++)
        {
            if (slideSpeed[i] > 0f)
            {
                if (channelVolume[i] < slideTarget[i])
                    channelVolume[i] = Mathf.Min(slideTarget[i], channelVolume[i] + slideSpeed[i] * dt);
                else
                    channelVolume[i] = Mathf.Max(slideTarget[i], channelVolume[i] - slideSpeed[i] * dt);
                if (channelVolume[i] == slideTarget[i])
                    slideSpeed[i] = 0f;
            }
        }

        if (playing)
        {
            trackTime += dt;
            if (trackTime >= trackLength)
            {
                trackTime = 0f;
                if (nextTracks != null)
                {
                    tracks = nextTracks;
                    nextTracks = null;
                    currentTrack = 0;
                }
                else
                {
                    // The index wraps round: with three tracks, index 2 goes back to 0.
                    currentTrack = (currentTrack + 1) % tracks.Count;
                }
            }
        }
    }
}
