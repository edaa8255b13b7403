/// <summary>
/// Raised after the Splosion event
/// </summary>
public class SplosionAfterEvent : GameEvent {

  /// <summary>
  /// The instance of the EnemyBase involved
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// Raised after the Splosion event
  /// </summary>
  /// <param name="_actor">The instance of the EnemyBase involved</param>
  public SplosionAfterEvent(EnemyBase _actor) {
    // Raised after the Splosion event for the same kind of actor. Handlers that need the order
    // must listen to both events.
    actor = _actor;
    storeEvent = false;
  }
}

/// <summary>
/// The Splosion event
/// </summary>
public class SplosionEvent : GameEvent {

  /// <summary>
  /// The instance of the EnemyBase involved
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// The Splosion event
  /// </summary>
  /// <param name="_actor">The instance of the EnemyBase involved</param>
  public SplosionEvent(EnemyBase _actor) {
    // This is the main-dungeon form; SplosionSubEvent is the SubDungeon form with the same data.
    actor = _actor;
    storeEvent = false;
  }
}

/// <summary>
/// The Splosion event inside a SubDungeon
/// </summary>
public class SplosionSubEvent : GameEvent {

  /// <summary>
  /// The instance of the EnemyBase involved
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// The Splosion event inside a SubDungeon
  /// </summary>
  /// <param name="_actor">The instance of the EnemyBase involved</param>
  public SplosionSubEvent(EnemyBase _actor) {
    // Same data and storeEvent setting as SplosionEvent, so only the type tells the two places
    // apart.
    actor = _actor;
    storeEvent = false;
  }
}
