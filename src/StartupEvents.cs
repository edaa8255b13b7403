using System.Collections.Generic;

/// <summary>
/// Profiles, loading and saving, the log-in, and the start screen's panels.
/// </summary>
public class LoadProfileEvent : GameEvent {
    
    public string profileName;
    
    public LoadProfileEvent(string _profileName) {
        profileName = _profileName;
    }
}
/// <summary>
/// Starts reading the profile's save from disk; LoadKingdomEvent follows with its text.
/// </summary>
public class LoadKingdomStartEvent : GameEvent {
    
    public string profileName;
    
    public LoadKingdomStartEvent(string _profileName) {
        profileName = _profileName;
    }
}
/// <summary>
/// The text of a profile's save (empty when there is none).
/// </summary>
public class LoadKingdomEvent : GameEvent {
    
    public string profileName;
    public string saveData;
    
    public LoadKingdomEvent(string _profileName, string _saveData) {
        profileName = _profileName;
        saveData = _saveData;
    }
}
/// <summary>
/// Takes the other copy of a save (the web one, after a comparison) as the profile's save.
/// </summary>
public class LoadAlternateSaveEvent : GameEvent {
    
    public string profileName;
    public SaveData saveData;
    
    public LoadAlternateSaveEvent(string _profileName, SaveData _saveData) {
        profileName = _profileName;
        saveData = _saveData;
    }
}
public class LoadDungeonRunsEvent : GameEvent {
    
    public string profileName;
    
    public LoadDungeonRunsEvent(string _profileName) {
        profileName = _profileName;
    }
}
/// <summary>
/// The local and the web save differ: the player chooses one.
/// </summary>
public class ManualCompareSavesEvent : GameEvent {
    
    public SaveData localData;
    public SaveData webData;
    
    public ManualCompareSavesEvent(SaveData _localData, SaveData _webData) {
        localData = _localData;
        webData = _webData;
    }
}
/// <summary>
/// Logs in with a name and the password's hash; saveLogin keeps them for the next start, and
/// reconnect marks the kingdom's reconnect button (empty name: log in again with the held account).
/// </summary>
public class LoginAttemptEvent : GameEvent {
    
    public string username;
    public string passwordHash;
    public bool saveLogin;
    public bool reconnect;
    
    public LoginAttemptEvent(string _username, string _passwordHash, bool _saveLogin) : this(_username, _passwordHash, _saveLogin, false) {
    }
    public LoginAttemptEvent(string _username, string _passwordHash, bool _saveLogin, bool _reconnect) {
        username = _username;
        passwordHash = _passwordHash;
        saveLogin = _saveLogin;
        reconnect = _reconnect;
        storeEvent = false;
    }
}
public class LinkAndroidAttemptEvent : GameEvent {
    
    public LinkAndroidAttemptEvent() {
        storeEvent = false;
    }
}
public class OpenURLEvent : GameEvent {
    
    public string url;
    
    public OpenURLEvent(string _url) {
        url = _url;
    }
}
public class UIOpenExternalLinkEvent : GameEvent {
    
    public string url;
    
    public UIOpenExternalLinkEvent(string _url) {
        url = _url;
    }
}
/// <summary>
/// The update server's reply: a link when an update is out.
/// </summary>
public class UIShowUpdateStatusEvent : GameEvent {
    
    public string status;
    
    public UIShowUpdateStatusEvent(string _status) {
        status = _status;
    }
}
public class UIShowProfilePanelEvent : GameEvent {
    
    public List<string> profileNames;
    
    public UIShowProfilePanelEvent(List<string> _profileNames) {
        profileNames = _profileNames;
    }
}
public class UIViewProfileEvent : GameEvent {
    
    public string profileName;
    
    public UIViewProfileEvent(string _profileName) {
        profileName = _profileName;
    }
}
/// <summary>
/// Asks for the list of profiles, then shows the choose-profile panel.
/// </summary>
public class UILoadProfilePanelEvent : GameEvent {
    
    public UILoadProfilePanelEvent() {
    }
}
public class UIShowProfileCreatePanelEvent : GameEvent {
    
    public UIShowProfileCreatePanelEvent() {
    }
}
public class UIShowLoadingPanelEvent : GameEvent {
    
    public UIShowLoadingPanelEvent() {
        storeEvent = false;
    }
}
public class UIHideLoadingPanelEvent : GameEvent {
    
    public UIHideLoadingPanelEvent() {
        storeEvent = false;
    }
}
public class UIShowWaitingPanelEvent : GameEvent {
    
    public UIShowWaitingPanelEvent() {
        storeEvent = false;
    }
}
public class UIHideWaitingPanelEvent : GameEvent {
    
    public UIHideWaitingPanelEvent() {
        storeEvent = false;
    }
}
public class UIUpdateWaitingPanelEvent : GameEvent {
    
    public string message;
    
    public UIUpdateWaitingPanelEvent(string _message) {
        message = _message;
        storeEvent = false;
    }
}
/// <summary>
/// Save and load failures, for the retry panels.
/// </summary>
public class UIDiskSaveErrorEvent : GameEvent {
    
    public string profileName;
    
    public UIDiskSaveErrorEvent(string _profileName) {
        profileName = _profileName;
    }
}
public class UIUploadSaveErrorEvent : GameEvent {
    
    public string profileName;
    
    public UIUploadSaveErrorEvent(string _profileName) {
        profileName = _profileName;
    }
}
/// <summary>
/// dbError: the server answered with an error; runsError: the dungeon runs, not the save, failed.
/// </summary>
public class UIDownloadSaveErrorEvent : GameEvent {
    
    public string profileName;
    public bool dbError;
    public bool runsError;
    
    public UIDownloadSaveErrorEvent(string _profileName, bool _dbError, bool _runsError) {
        profileName = _profileName;
        dbError = _dbError;
        runsError = _runsError;
    }
}
public class UIProfileListErrorEvent : GameEvent {
    
    public UIProfileListErrorEvent() {
    }
}
public class UISetSplashModeEvent : GameEvent {
    
    public splashScreenMode mode;
    
    public UISetSplashModeEvent(splashScreenMode _mode) {
        mode = _mode;
    }
}
public class UISplashScreenClosedEvent : GameEvent {
    
    public UISplashScreenClosedEvent() {
    }
}
/// <summary>
/// Asks the server about today's daily run; startRun starts it when it may be played.
/// </summary>
public class CheckDailyRunEvent : GameEvent {
    
    public bool startRun;
    public bool practice;
    
    public CheckDailyRunEvent(bool _startRun, bool _practice) {
        startRun = _startRun;
        practice = _practice;
    }
}
/// <summary>
/// Starts the daily run with the day's seed.
/// </summary>
public class DailyRunEvent : GameEvent {
    
    public int seed;
    public bool practice;
    
    public DailyRunEvent(int _seed, bool _practice) {
        seed = _seed;
        practice = _practice;
    }
}
/// <summary>
/// The daily run's result, for the leaderboard.
/// </summary>
public class EndDailyEvent : GameEvent {
    
    public bool victory;
    public int totalXP;
    public int pietyGained;
    public int totalDamageDealt;
    
    public EndDailyEvent(bool _victory, int _totalXP, int _pietyGained, int _totalDamageDealt) {
        victory = _victory;
        totalXP = _totalXP;
        pietyGained = _pietyGained;
        totalDamageDealt = _totalDamageDealt;
    }
}
