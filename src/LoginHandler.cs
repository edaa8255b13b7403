/*
 * Login attempts go to the account service. A success fills InfoCarrier, turns both online flags
 * on and may queue SetSavedLoginEvent; a failure turns them off and shows an error screen during
 * startup. CheckSavedLoginEvent and LinkAndroidAttemptEvent never log in themselves: each queues a
 * LoginAttemptEvent that does the work. Logout clears the same InfoCarrier fields and PlayerPrefs
 * keys that login fills. The startup screen or the kingdom's connection panel is updated,
 * depending on which scene has a live manager.
 */
using UnityEngine;

/// <summary>
/// Logs the player in and out through the account service, keeps the saved login and the online
/// switch. Only a successful answer of the service sets the account held in InfoCarrier.
/// </summary>
public class LoginHandler : GameEventHandler
{
    // PlayerPrefs keys of the saved login.
    private const string savedUserKey = "dd_login_user";
    private const string savedPassKey = "dd_login_pass";
    private const string savedVerifyKey = "dd_login_verify";
    private const string savedEditionKey = "dd_login_edition";

    /// <summary>
    /// One service object for the handler's whole life, shared by the login and device-link calls.
    /// </summary>
    private AccountService accountService;

    public LoginHandler()
        : base((int)HandlerType.CommandHandler)
    {
        accountService = new AccountService();

        // The six event types this handler answers; each has a ProcessGameEvent overload below.
        typeList.Add(typeof(LoginAttemptEvent));
        typeList.Add(typeof(CheckSavedLoginEvent));
        typeList.Add(typeof(SetSavedLoginEvent));
        typeList.Add(typeof(LogoutGameEvent));
        typeList.Add(typeof(LinkAndroidAttemptEvent));
        typeList.Add(typeof(SetOnlineStatusEvent));
    }

    // True while the startup scene is running; the kingdom has no login screen.
    private bool InStartup
    {
        get { return StartupManager.eventManager != null; }
    }

    /// <summary>
    /// The edition the licence is checked against.
    /// </summary>
    public static string EditionHash
    {
        // Worked out again on every read from InfoCarrier's SpecialEdition flag, so it follows
        // that flag; the same value is sent to Login and stored with a saved login.
        get { return md5.MD5(InfoCarrier.GetInfoCarrier().SpecialEdition ? "edition_special" : "edition_standard"); }
    }

    public void ProcessGameEvent(LoginAttemptEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        // An attempt without a name (the kingdom's reconnect button) logs in again with the account
        // already held.
        string user = _event.username;
        string pass = _event.passwordHash;
        if (string.IsNullOrEmpty(user))
        {
            user = info.username;
            pass = info.passwordHash;
        }

        // The startup screen shows the attempt state before the service call, which runs
        // synchronously here.
        if (InStartup)
            StartupManager.SetState(StartupScreenStates.login_attempt);

        string verificationHash;
        // Starting at ConnectionError means that when neither the event nor InfoCarrier holds a
        // name, the service is never called and the switch below shows the connection error.
        string reply = AccountService.ConnectionError;
        if (!string.IsNullOrEmpty(user))
            reply = accountService.Login(user, pass, EditionHash, out verificationHash);
        else
            verificationHash = string.Empty;

        // Credentials are stored before the save event is queued, and both online flags are set
        // together, so any later handler sees a complete account.
        if (reply == AccountService.Success)
        {
            info.username = user;
            info.passwordHash = pass;
            info.verificationHash = verificationHash;
            info.TestOnline = true;
            info.Online = true;

            // CheckSavedLoginEvent passes false here, so a login read back from PlayerPrefs is not
            // written again; a device link passes true.
            if (_event.saveLogin)
                EventManager.AddEvent(new SetSavedLoginEvent(user, pass, verificationHash, EditionHash));

            if (InStartup)
            {
                // The account has its own save folder, so the profile is looked up again.
                EventManager.AddEvent(new LoadProfileEvent("default"));
            }
            else if (KingdomManager.interfaceManager != null)
            {
                KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
            }
            return;
        }

        // The held username and password hash are kept on failure, so a later attempt without a
        // name retries that account.
        info.TestOnline = false;
        info.Online = false;

        if (InStartup)
        {
            // Any reply not listed, including ConnectionError, shows the connection error screen.
            switch (reply)
            {
                case AccountService.Expired: StartupManager.SetState(StartupScreenStates.login_error_expired); break;
                case AccountService.ExpiredFree: StartupManager.SetState(StartupScreenStates.login_error_expiredfree); break;
                case AccountService.Invalid: StartupManager.SetState(StartupScreenStates.login_error_invalid); break;
                case AccountService.OtherLogin: StartupManager.SetState(StartupScreenStates.login_error_otherlogin); break;
                case AccountService.DatabaseError: StartupManager.SetState(StartupScreenStates.login_error_db); break;
                default: StartupManager.SetState(StartupScreenStates.login_error_connection); break;
            }
        }
        else if (KingdomManager.interfaceManager != null)
        {
            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
        }
    }

    /// <summary>
    /// Both keys must exist and both values must be non-empty; otherwise nothing is queued and the
    /// player stays logged out.
    /// </summary>
    public void ProcessGameEvent(CheckSavedLoginEvent _event)
    {
        if (PlayerPrefs.HasKey(savedUserKey) && PlayerPrefs.HasKey(savedPassKey))
        {
            string user = PlayerPrefs.GetString(savedUserKey);
            string pass = PlayerPrefs.GetString(savedPassKey);
            if (user != string.Empty && pass != string.Empty)
                EventManager.AddEvent(new LoginAttemptEvent(user, pass, false));
        }
    }

    /// <summary>
    /// If a write throws part way, the keys written before it stay set.
    /// </summary>
    public void ProcessGameEvent(SetSavedLoginEvent _event)
    {
        try
        {
            PlayerPrefs.SetString(savedUserKey, _event.username);
            PlayerPrefs.SetString(savedPassKey, _event.passworHash);
            PlayerPrefs.SetString(savedVerifyKey, _event.verificationHash);
            PlayerPrefs.SetString(savedEditionKey, _event.editionHash);
        }
        catch (PlayerPrefsException ex)
        {
            EventManager.ShowCrashPanel("Unable to save data. Web Player has probably used its maximum allocated space.\n\n" + ex);
        }
    }

    /// <summary>
    /// Deleting all four keys stops CheckSavedLoginEvent from logging in again at the next start.
    /// </summary>
    public void ProcessGameEvent(LogoutGameEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.username = string.Empty;
        info.passwordHash = string.Empty;
        info.verificationHash = string.Empty;
        info.TestOnline = false;
        info.Online = false;

        PlayerPrefs.DeleteKey(savedUserKey);
        PlayerPrefs.DeleteKey(savedPassKey);
        PlayerPrefs.DeleteKey(savedVerifyKey);
        PlayerPrefs.DeleteKey(savedEditionKey);

        // Back to the local saves.
        if (InStartup)
            EventManager.AddEvent(new LoadProfileEvent("default"));
    }

    /// <summary>
    /// The service hands back an account for the device id; the login itself and the saving of it
    /// happen later, in the queued LoginAttemptEvent.
    /// </summary>
    public void ProcessGameEvent(LinkAndroidAttemptEvent _event)
    {
        if (InStartup)
            StartupManager.SetState(StartupScreenStates.login_attempt);

        // The device's account id, as the platform sign-in stored it.
        string deviceId = PlayerPrefs.HasKey("dd_user_appleID") ? PlayerPrefs.GetString("dd_user_appleID") : string.Empty;

        string user, pass, verificationHash;
        string reply = accountService.LinkDevice(deviceId, out user, out pass, out verificationHash);

        if (reply == AccountService.Success)
        {
            EventManager.AddEvent(new LoginAttemptEvent(user, pass, true));
        }
        else if (InStartup)
        {
            StartupManager.SetState(StartupScreenStates.link_error_notConnected);
        }
    }

    /// <summary>
    /// Only TestOnline changes here; Online is set only by the login and logout paths.
    /// </summary>
    public void ProcessGameEvent(SetOnlineStatusEvent _event)
    {
        // Going online needs an account; the web calls switch it off again without one.
        InfoCarrier.GetInfoCarrier().TestOnline = _event.onlineStatus;
        if (KingdomManager.interfaceManager != null)
        {
            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
        }
    }
}
