/// <summary>
/// Start the Venus SubDungeon intro sequence
/// </summary>
public class VenusEvent : GameEvent {

  /// <summary>
  /// actor is the Venus EnemyBase that starts the intro.
  /// </summary>
  public EnemyBase actor;

  public VenusEvent(EnemyBase _actor) {
    actor = _actor;
    // Only the intro clears storeEvent; the three reply events leave it at the base value.
    storeEvent = false;  
  }
}

/// <summary>
/// Meet Venus and accept her quest
/// </summary>
public class VenusEvent_Reply01 : GameEvent {

  /// <summary>
  /// The accept reply carries the same actor as the intro.
  /// </summary>
  public EnemyBase actor;

  public VenusEvent_Reply01(EnemyBase _actor) {
    // storeEvent is left as the base sets it, unlike VenusEvent.
    actor = _actor;
  }
}

/// <summary>
/// Meet Venus and refuse her quest
/// </summary>
public class VenusEvent_Reply02 : GameEvent {

  public EnemyBase actor;

  public VenusEvent_Reply02(EnemyBase _actor) {
    // The refuse reply keeps storeEvent as the base sets it, like the accept reply.
    actor = _actor;
  }
}

/// <summary>
/// Meet Venus again after accepting the quest
/// </summary>
public class VenusEvent_Reply03 : GameEvent {

  public EnemyBase actor;

  public VenusEvent_Reply03(EnemyBase _actor) {
    // Raised for a second meeting, which follows only an accepted quest.
    actor = _actor;
  }
}

/// <summary>
/// A player has read the Sign found in Venus SubDungeon
/// </summary>
public class VenusFillerEvent : GameEvent {

  /// <summary>
  /// Stores this Sign State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has read the Sign found in Venus SubDungeon
  /// </summary>
  public VenusFillerEvent(QuestTrigger _item) {
    item = _item;
    // Reading the sign clears storeEvent, but the Venus reply events do not.
    storeEvent = false;
  }
}
