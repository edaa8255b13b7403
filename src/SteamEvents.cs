/// <summary>
/// Checks for a game update
/// </summary>
public class CheckForUpdateEvent : GameEvent {

  /// <summary>
  /// Checks for a game update
  /// </summary>
  public CheckForUpdateEvent() : base() {
    // Checking for an update is not kept with stored events.
    storeEvent = false;
  }
}

/// <summary>
/// Checks for the saved login and tries to login the player
/// </summary>
public class CheckSavedLoginEvent : GameEvent {

  /// <summary>
  /// Checks for the saved login and tries to login the player
  /// </summary>
  public CheckSavedLoginEvent() : base() {
    // Carries no credentials; the handler reads the saved login itself.
    storeEvent = false;
  }
}

/// <summary>
/// Changes the filter mode for the level
/// </summary>
public class FilterModeSetEvent : GameEvent {

  /// <summary>
  /// The filter mode to set to
  /// </summary>
  public FilterModeEnum filter;

  /// <summary>
  /// Changes the filter mode for the level
  /// </summary>
  /// <param name="_filter">The filter mode to set to</param>
  public FilterModeSetEvent(FilterModeEnum _filter) {
    filter = _filter;
    // filter is applied as given; no value is checked here.
    storeEvent = false;
  }
}

/// <summary>
/// Find the sound track for the current level
/// </summary>
public class FindSoundTrackEvent : GameEvent {

  /// <summary>
  /// Find the sound track for the current level
  /// </summary>
  public FindSoundTrackEvent() : base() {}
}

/// <summary>
/// Forces the grid to render again and carries no data.
/// </summary>
public class ForceGridReRenderEvent : GameEvent {

  public ForceGridReRenderEvent() : base() {
    storeEvent = false;
  }
}

/// <summary>
/// Toggles the full screen of the game
/// </summary>
public class FullscreenToggleEvent : GameEvent {

  /// <summary>
  /// Toggles the full screen of the game
  /// </summary>
  public FullscreenToggleEvent() : base() {
    // Has no target state; each event flips fullscreen, so sending it twice returns to the start.
    storeEvent = false;
  }
}

/// <summary>
/// Logs the player out of the game
/// </summary>
public class LogoutGameEvent : GameEvent {

  /// <summary>
  /// Logs the player out of the game
  /// </summary>
  public LogoutGameEvent() : base() {
    // Logout and quit both clear storeEvent.
    storeEvent = false;
  }
}

/// <summary>
/// Quits the game
/// </summary>
public class QuitGameEvent : GameEvent {

  /// <summary>
  /// Quits the game
  /// </summary>
  public QuitGameEvent() : base() {
    storeEvent = false;
  }
}

/// <summary>
/// Restart the run
/// </summary>
public class RestartRunEvent : GameEvent {

  /// <summary>
  /// checkMoney and wipePreps are passed on unchanged; their meaning belongs to the handler.
  /// </summary>
  public bool checkMoney;

  public bool wipePreps;

  /// <summary>
  /// Restart the run
  /// </summary>
  public RestartRunEvent(bool _checkMoney, bool _wipePreps) {
    checkMoney = _checkMoney;
    wipePreps = _wipePreps;
    // A restart is not kept with stored events.
    storeEvent = false;
  }
}

/// <summary>
/// Changes the screen scale ratio
/// </summary>
public class ScreenScaleEvent : GameEvent {

  /// <summary>
  /// ratio is taken as given, with no range check here.
  /// </summary>
  public float ratio;

  public ScreenScaleEvent(float _ratio) {
    ratio = _ratio;
    storeEvent = false;
  }
}

/// <summary>
/// Changes the opacity of all mouse over indicators
/// </summary>
public class SelectorOpacitySetEvent : GameEvent {

  /// <summary>
  /// opacity is not clamped here, so the sender must keep it in the range the handler expects.
  /// </summary>
  public float opacity;

  public SelectorOpacitySetEvent(float _opacity) {
    opacity = _opacity;
    storeEvent = false;
  }
}

/// <summary>
/// Sets whether the player is online, as given by the flag.
/// </summary>
public class SetOnlineStatusEvent : GameEvent {

  public bool onlineStatus;

  public SetOnlineStatusEvent(bool _onlineStatus) {
    onlineStatus = _onlineStatus;
    storeEvent = false; 
  }
}

/// <summary>
/// Sets the way the game uses to login the player
/// </summary>
public class SetSavedLoginEvent : GameEvent {

  /// <summary>
  /// The player username
  /// </summary>
  public string username;

  /// <summary>
  /// Hash of the password
  /// </summary>
  public string passworHash;

  /// <summary>
  /// Verification hash
  /// </summary>
  public string verificationHash;

  /// <summary>
  /// Hash of the game edition
  /// </summary>
  public string editionHash;

  /// <summary>
  /// Sets the way the game uses to login the player
  /// </summary>
  /// <param name="_username">The player username</param>
  /// <param name="_passwordHash">Hash of the password</param>
  /// <param name="_verificationHash">Verification hash</param>
  /// <param name="_editionHash">Hash of the game edition</param>
  public SetSavedLoginEvent(string _username, string _passwordHash, string _verificationHash, string _editionHash) {
    // The event carries hashes, not plain passwords; they are stored as given.
    username = _username;
    passworHash = _passwordHash;
    verificationHash = _verificationHash;
    editionHash = _editionHash;
    // Login data is not kept with stored events.
    storeEvent = false;
  }
}
