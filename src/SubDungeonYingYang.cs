/// <summary>
/// A player has confirmed interaction with the ExplodingSign Event
/// </summary>
public class ExplodingSignConfirmEvent : GameEvent {

  /// <summary>
  /// Stores this Sign State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has confirmed interaction with the ExplodingSign Event
  /// </summary>
  public ExplodingSignConfirmEvent(QuestTrigger _item) {
    // The confirm leaves storeEvent at the base value, while reading the same sign clears it.
    item = _item;
  }
}

/// <summary>
/// A player has read the ingame sign before interaction  
/// </summary>
public class ExplodingSignEvent : GameEvent {

  /// <summary>
  /// Stores this Sign State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has read the ingame sign before interaction  
  /// </summary>
  public ExplodingSignEvent(QuestTrigger _item) {
    // Sent when the sign is read, before the player confirms.
    item = _item;
    storeEvent = false;
  }
}

/// <summary>
/// Carries the Goat God's QuestTrigger state.
/// </summary>
public class GoatGodEvent : GameEvent {

  public QuestTrigger item;

  public GoatGodEvent(QuestTrigger _item) {
    item = _item;
    // storeEvent is cleared, like the other sign reads in this file.
    storeEvent = false;  
  }
}

/// <summary>
/// Sent when the player confirms the Sorcerer choice; it leaves storeEvent at the base value.
/// </summary>
public class SorcererSubDungeonConfirmEvent : GameEvent {

  public EnemyBase actor;

  public SorcererSubDungeonConfirmEvent(EnemyBase _actor) {
    actor = _actor;
  }
}

/// <summary>
/// Opens the Sorcerer SubDungeon encounter for the given actor.
/// </summary>
public class SorcererSubDungeonEvent : GameEvent {

  public EnemyBase actor;

  public SorcererSubDungeonEvent(EnemyBase _actor) {
    actor = _actor;
    storeEvent = false;  
  }
}

/// <summary>
/// The refuse event clears storeEvent, but confirm does not, so the two choices are handled
/// differently.
/// </summary>
public class SorcererSubDungeonRefuseEvent : GameEvent {

  public EnemyBase actor;

  public SorcererSubDungeonRefuseEvent(EnemyBase _actor) {
    actor = _actor;
    storeEvent = false;  
  }
}

/// <summary>
/// Locks in the Ying Yang choice held by the QuestTrigger.
/// </summary>
public class YingYangLockInEvent : GameEvent {

  public QuestTrigger item;

  public YingYangLockInEvent(QuestTrigger _item) {
    item = _item;
    storeEvent = false;  
  }
}
