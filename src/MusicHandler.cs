/// <summary>
/// Passes the dungeon's music events to the MusicManager that survives from the startup scene;
/// without one (a scene started on its own) the events do nothing.
/// </summary>
public class MusicHandler : GameEventHandler
{
    /// <summary>
    /// Registered at the command handler priority; each event type listed here pairs with one
    /// ProcessGameEvent overload below.
    /// </summary>
    public MusicHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(MusicLoadTracksEvent));
        typeList.Add(typeof(MusicStartTracksEvent));
        typeList.Add(typeof(MusicDestroyTracksEvent));
        typeList.Add(typeof(MusicSlideVolumeEvent));
        typeList.Add(typeof(MusicSwitchTracksAtEndEvent));
        typeList.Add(typeof(MusicIntroLoopThemeEvent));
        typeList.Add(typeof(MusicSetGlobalVolumeEvent));
        typeList.Add(typeof(MusicKingdomCheckEvent));
        typeList.Add(typeof(MusicReturnToProfilesEvent));
    }

    /// <summary>
    /// These are the track names passed to IntroLoopTheme. The kingdom check compares CurrentTrack
    /// with the first two, so renaming one changes which tracks count as the kingdom theme already
    /// playing.
    /// </summary>
    public const string KingdomIntro = "KingdomIntro";
    public const string KingdomLoop = "KingdomLoop";
    public const string ProfilesIntro = "TitleIntro";
    public const string ProfilesLoop = "TitleLoop";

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
        // The manager ignores a channel outside its range, and a time of zero or less sets the
        // volume at once instead of sliding.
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
        // The setter clamps into 0..1, so a volume of 1.5 is stored as 1.
        if (MusicManager.GetMusicManager() != null)
            MusicManager.GetMusicManager().Volume = _event.volume;
    }

    /// <summary>
    /// Entering the kingdom: its theme starts unless it is already playing; a new profile always
    /// starts it from the beginning.
    /// </summary>
    public virtual void ProcessGameEvent(MusicKingdomCheckEvent _event)
    {
        MusicManager music = MusicManager.GetMusicManager();
        if (music == null)
            return;
        // Example: if any other track is playing, kingdomPlaying is false and the theme restarts.
        // Coming back while KingdomLoop is playing leaves it running.
        bool kingdomPlaying = music.Playing && (music.CurrentTrack == KingdomIntro || music.CurrentTrack == KingdomLoop);
        if (!kingdomPlaying || music.createNewProfile)
        {
            // The flag is cleared before restarting, so only the first check after a profile is
            // created forces a restart. Later checks again skip a theme that is already playing.
            music.createNewProfile = false;
            // With zero delay the intro starts at once, and the loop replaces it when the intro's
            // time runs out.
            music.IntroLoopTheme(KingdomIntro, KingdomLoop, 0f);
        }
    }

    /// <summary>
    /// Back at the profile choice, the title music plays again.
    /// </summary>
    public virtual void ProcessGameEvent(MusicReturnToProfilesEvent _event)
    {
        MusicManager music = MusicManager.GetMusicManager();
        // Unlike the kingdom check, this always restarts the title intro, even when the title
        // music is already playing.
        if (music != null)
            music.IntroLoopTheme(ProfilesIntro, ProfilesLoop, 0f);
    }
}
