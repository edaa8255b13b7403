/*
 * Event types for the settings panel's choices and for the music player. Each only carries the
 * values given to its constructor and sets storeEvent to false; the mode events carry the chosen
 * value itself rather than asking for a flip.
 */
using System.Collections.Generic;

/// <summary>
/// Settings chosen in the settings panel (each carries the chosen value) and the music.
/// </summary>
public class ToggleInvertButtonEvent : GameEvent {
    
    /// <summary>
    /// Same enum as SaveData.EnemyButtonMode.
    /// </summary>
    public EnemySelectEnum mode;
    
    public ToggleInvertButtonEvent(EnemySelectEnum _mode) {
        mode = _mode;
        storeEvent = false;
    }
}
public class ToggleDeselectOnMoveEvent : GameEvent {
    
    /// <summary>
    /// Same enum as SaveData.DeselectOnMoveMode.
    /// </summary>
    public DeselectOnMoveEnum mode;
    
    public ToggleDeselectOnMoveEvent(DeselectOnMoveEnum _mode) {
        mode = _mode;
        storeEvent = false;
    }
}
public class ToggleDragModeEvent : GameEvent {
    
    /// <summary>
    /// Same enum as SaveData.DragMode.
    /// </summary>
    public DragModeEnum mode;
    
    public ToggleDragModeEvent(DragModeEnum _mode) {
        mode = _mode;
        storeEvent = false;
    }
}
public class SetRadialMenuEnabledEvent : GameEvent {
    
    /// <summary>
    /// Same enum as SaveData.RadialMode.
    /// </summary>
    public RadialModeEnum mode;
    
    public SetRadialMenuEnabledEvent(RadialModeEnum _mode) {
        mode = _mode;
        storeEvent = false;
    }
}
public class MusicSetGlobalVolumeEvent : GameEvent {
    
    public float volume;
    
    public MusicSetGlobalVolumeEvent(float _volume) {
        volume = _volume;
        storeEvent = false;
    }
}
public class MusicLoadTracksEvent : GameEvent {
    
    public List<string> tracks;
    
    public MusicLoadTracksEvent(List<string> _tracks) {
        // The list is kept by reference, so changes the sender makes to it later are seen by
        // whoever reads the event.
        tracks = _tracks;
        storeEvent = false;
    }
}
public class MusicStartTracksEvent : GameEvent {
    
    public float delay;
    
    public MusicStartTracksEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class MusicDestroyTracksEvent : GameEvent {
    
    public float fadeTime;
    
    public MusicDestroyTracksEvent(float _fadeTime) {
        fadeTime = _fadeTime;
        storeEvent = false;
    }
}
/// <summary>
/// Slides the volume of one music channel to volume over time seconds.
/// </summary>
public class MusicSlideVolumeEvent : GameEvent {
    
    public int channel;
    public float volume;
    public float time;
    
    public MusicSlideVolumeEvent(int _channel, float _volume, float _time) {
        channel = _channel;
        volume = _volume;
        time = _time;
        storeEvent = false;
    }
}
/// <summary>
/// Plays these tracks once the current one ends.
/// </summary>
public class MusicSwitchTracksAtEndEvent : GameEvent {
    
    public List<string> tracks;
    
    public MusicSwitchTracksAtEndEvent(List<string> _tracks) {
        // Also kept by reference, like the list of MusicLoadTracksEvent.
        tracks = _tracks;
        storeEvent = false;
    }
}
/// <summary>
/// Plays the intro track, then loops the loop track.
/// </summary>
public class MusicIntroLoopThemeEvent : GameEvent {
    
    public string intro;
    public string loop;
    /// <summary>
    /// Carried alongside the two track names; the intro is named apart from the loop so it can play
    /// once before the loop repeats.
    /// </summary>
    public float delay;
    
    public MusicIntroLoopThemeEvent(string _intro, string _loop, float _delay) {
        intro = _intro;
        loop = _loop;
        delay = _delay;
        storeEvent = false;
    }
}
