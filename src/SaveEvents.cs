using System;
/// <summary>
/// Saves the kingdom of a profile
/// </summary>
public class SaveKingdomEvent : GameEvent {

  /// <summary>
  /// The name of the save file
  /// </summary>
  public string profileName;

  /// <summary>
  /// The type of the event that caused this
  /// </summary>
  public Type parentEvent;

  /// <summary>
  /// Save Kingdom happened
  /// </summary>
  /// <param name="_profileName">The name of the save file</param>
  /// <param name="_parentEvent">The type of the event that caused this</param>
  public SaveKingdomEvent(string _profileName, Type _parentEvent) {
    // parentEvent holds the type of the event that caused the save, not an instance, so handlers
    // can only branch on which kind of event led here.
    profileName = _profileName;
    parentEvent = _parentEvent;
  }
}

/// <summary>
/// Saving a Run/Kingdom doesn't follow game logic order
/// </summary>
public class SaveKingdomOutOfOrderEvent : GameEvent {

  /// <summary>
  /// The name of the save file
  /// </summary>
  public string profileName;

  /// <summary>
  /// The order stamp of the save
  /// </summary>
  public int orderStamp;

  /// <summary>
  /// Out of Order save happened
  /// </summary>
  /// <param name="_profileName">The name of the save file</param>
  /// <param name="_orderStamp">The order stamp of the save</param>
  public SaveKingdomOutOfOrderEvent(string _profileName, int _orderStamp) {
    // orderStamp records where this save falls in the order of saves, so a handler can report a
    // save that arrived out of game order.
    profileName = _profileName;  
    orderStamp = _orderStamp;
  }
}

/// <summary>
/// Saves the profile when the run is restarted
/// </summary>
public class SaveRunRestartEvent : GameEvent {

  /// <summary>
  /// The current profile name
  /// </summary>
  public string profileName;

  /// <summary>
  /// The amount of gold lost
  /// </summary>
  public int goldLoss;

  /// <summary>
  /// Saves the profile when the run is restarted
  /// </summary>
  /// <param name="_profileName">Current profile name</param>
  /// <param name="_goldLoss">The amount of gold lost</param>
  public SaveRunRestartEvent(string _profileName, int _goldLoss) {
    // goldLoss is only carried here; subtracting it is left to whoever handles the event.
    profileName = _profileName;  
    goldLoss = _goldLoss;
  }
}

/// <summary>
/// Turns on or off whether save failures are ignored, and carries the flag.
/// </summary>
public class SetIgnoreSaveFailEvent : GameEvent {

  public bool ignore;

  public SetIgnoreSaveFailEvent(bool _ignore) {
    ignore = _ignore;
    // Like the other setting toggles, this clears storeEvent, unlike the plain save events above.
    storeEvent = false;  
  }
}
