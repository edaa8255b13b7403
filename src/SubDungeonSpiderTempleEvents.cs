/// <summary>
/// A player has accepted the Quest on this SubDungeon
/// </summary>
public class SpiderTempleAcceptEvent : GameEvent {

  /// <summary>
  /// A player has accepted the Quest on this SubDungeon
  /// </summary>
  public SpiderTempleAcceptEvent() : base() {
    // Carries no data, so a handler has no way to tell which temple instance the quest came from.
    storeEvent = false;
  }
}

/// <summary>
/// A player has died in this SubDungeon
/// </summary>
public class SpiderTempleDeathEvent : GameEvent {

  /// <summary>
  /// A player has died in this SubDungeon
  /// </summary>
  public SpiderTempleDeathEvent() : base() {
    // Like the accept event, this clears storeEvent and carries no actor.
    storeEvent = false;
  }
}

/// <summary>
/// A player has read the Sign found on this SubDungeon intro
/// </summary>
public class SpiderTempleEvent : GameEvent {

  /// <summary>
  /// Stores this Sign State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has read the Sign found on this SubDungeon intro
  /// </summary>
  public SpiderTempleEvent(QuestTrigger _item) {
    // item is the sign's QuestTrigger, so handlers read the sign's own state from it.
    item = _item;
    // All three Spider Temple events clear storeEvent.
    storeEvent = false;
  }
}
