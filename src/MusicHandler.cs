/// <summary>
/// Passes the dungeon's music events to the MusicManager that survives from the startup scene;
/// without one (a scene started on its own) the events do nothing.
/// </summary>
public class MusicHandler : GameEventHandler
{
    public MusicHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(MusicLoadTracksEvent));
        typeList.Add(typeof(MusicStartTracksEvent));
        typeList.Add(typeof(MusicDestroyTracksEvent));
        typeList.Add(typeof(MusicSlideVolumeEvent));
        typeList.Add(typeof(MusicSwitchTracksAtEndEvent));
        typeList.Add(typeof(MusicIntroLoopThemeEvent));
        typeList.Add(typeof(MusicSetGlobalVolumeEvent));
    }

    public virtual void ProcessGameEvent(MusicLoadTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().LoadTracks(_event.tracks);
    }

    public virtual void ProcessGameEvent(MusicStartTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().StartTracks(_event.delay);
    }

    public virtual void ProcessGameEvent(MusicDestroyTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().DestroyTracks(_event.fadeTime);
    }

    public virtual void ProcessGameEvent(MusicSlideVolumeEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().SlideVolume(_event.channel, _event.volume, _event.time);
    }

    public virtual void ProcessGameEvent(MusicSwitchTracksAtEndEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().SwitchTracksAtEnd(_event.tracks);
    }

    public virtual void ProcessGameEvent(MusicIntroLoopThemeEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().IntroLoopTheme(_event.intro, _event.loop, _event.delay);
    }

    public virtual void ProcessGameEvent(MusicSetGlobalVolumeEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().Volume = _event.volume;
    }
}
