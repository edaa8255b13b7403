/*
 * Handles scene-level events as a command handler: scene switches go to GameHandler, the run
 * fields of the InfoCarrier are reset, player prefs are saved before quitting, and outside links
 * are opened. The update check takes two events: CheckForUpdateEvent marks the startup play panel
 * as checking and starts the request through the FileIO, and the reply comes back later as
 * UIShowUpdateStatusEvent, which sets the panel's button text and update link.
 */
using UnityEngine;

/// <summary>
/// Scene-level events of the startup and kingdom scenes: switching scenes, quitting, outside
/// links and the update check.
/// </summary>
public class SceneHandler : GameEventHandler
{
    private const string soundTrackURL = "http://www.gamesite.example/soundtrack/";

    private FileIO fileIO;

    public SceneHandler()
        : base((int)HandlerType.CommandHandler)
    {
        fileIO = new FileIO();

        // typeList names the events this handler takes; each has a matching ProcessGameEvent
        // overload below.
        typeList.Add(typeof(SwitchSceneEvent));
        typeList.Add(typeof(CleanInfoCarrierEvent));
        typeList.Add(typeof(QuitGameEvent));
        typeList.Add(typeof(UIOpenExternalLinkEvent));
        typeList.Add(typeof(OpenURLEvent));
        typeList.Add(typeof(FindSoundTrackEvent));
        typeList.Add(typeof(CheckForUpdateEvent));
        typeList.Add(typeof(UIShowUpdateStatusEvent));
    }

    public void ProcessGameEvent(SwitchSceneEvent _event)
    {
        GameHandler.SwitchScene(_event);
    }

    /// <summary>
    /// Clears what a finished run left in the carrier before the kingdom is entered.
    /// </summary>
    public void ProcessGameEvent(CleanInfoCarrierEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        info.LootData = new LootData();
        info.ScoreData = new ScoreData();
        info.ReturnedFromDungeon = false;
        info.IsPuzzleDungeon = false;
        info.IsValueDungeon = false;
        info.DailyDungeon = false;
        info.RunGuid = null;
        info.ForceMale = false;
        info.ForceFemale = false;
    }

    public void ProcessGameEvent(QuitGameEvent _event)
    {
        // Prefs are written first, since Application.Quit ends the application.
        InfoCarrier.SavePlayerPrefs();
        Application.Quit();
    }

    public void ProcessGameEvent(UIOpenExternalLinkEvent _event)
    {
        Application.OpenURL(_event.url);
    }

    public void ProcessGameEvent(OpenURLEvent _event)
    {
        Application.OpenURL(_event.url);
    }

    public void ProcessGameEvent(FindSoundTrackEvent _event)
    {
        Application.OpenURL(soundTrackURL);
    }

    public void ProcessGameEvent(CheckForUpdateEvent _event)
    {
        StartupPlayPanel panel = StartupManager.GetPlayPanel();
        // With no play panel the check still runs; only the button text is skipped.
        if (panel != null)
        {
            panel.UpdateButtonText = TextManager.Text("System_Button_UpdateChecking");
            panel.UpdateURL = string.Empty;
        }

        fileIO.CheckForUpdate();
    }

    /// <summary>
    /// The update server answers with the address of a newer version, or with nothing when the
    /// game is up to date.
    /// </summary>
    public void ProcessGameEvent(UIShowUpdateStatusEvent _event)
    {
        StartupPlayPanel panel = StartupManager.GetPlayPanel();
        if (panel == null)
            return;

        // A null status counts as empty, and trimming drops surrounding whitespace so a reply such
        // as "error" followed by a newline still matches.
        string reply = _event.status == null ? string.Empty : _event.status.Trim();

        // Three outcomes: a link means a newer version, kept as UpdateURL; empty or "error" puts
        // the button back to its check text; any other reply, e.g. "ok", reads as up to date.
        if (reply.StartsWith("http://") || reply.StartsWith("https://"))
        {
            panel.UpdateButtonText = TextManager.Text("System_Button_UpdateAvailable");
            panel.UpdateURL = reply;
        }
        else if (reply == string.Empty || reply == "error")
        {
            panel.UpdateButtonText = TextManager.Text("System_Button_UpdateCheck");
            panel.UpdateURL = string.Empty;
        }
        else
        {
            panel.UpdateButtonText = TextManager.Text("System_Button_UpToDate");
            panel.UpdateURL = string.Empty;
        }

        // Entry is set again only when it is the current state, so a player on another screen is
        // not moved.
        if (StartupManager.CurrentState == StartupScreenStates.entry)
            StartupManager.SetState(StartupScreenStates.entry);
    }
}
