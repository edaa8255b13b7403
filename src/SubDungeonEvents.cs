/// <summary>
/// A player has pressed continue on any EnlightEvent panel found in a SubDungeon
/// </summary>
public class SolitudeEnlightEvent : GameEvent {

  /// <summary>
  /// The instance of the panel EnemyBase
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// A player has pressed continue on any EnlightEvent panel found in a SubDungeon
  /// </summary>
  public SolitudeEnlightEvent(EnemyBase _actor) {
    // Unlike SolitudeSubDungeonEvent, this leaves storeEvent at the base value.
    actor = _actor;
  }
}

/// <summary>
/// A player has read a SubDungeon panel during the Solitude Event
/// </summary>
public class SolitudeSubDungeonEvent : GameEvent {

  /// <summary>
  /// The instance of the panel EnemyBase
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// A player has read a SubDungeon panel during the Solitude Event
  /// </summary>
  public SolitudeSubDungeonEvent(EnemyBase _actor) {
    // actor is the panel that was read, not the player.
    actor = _actor;
    // Cleared here, unlike SolitudeEnlightEvent, although both carry a panel actor.
    storeEvent = false;
  }
}
