/// <summary>
/// A player has hit the ball in the Arena
/// </summary>
public class HitBallArenaEvent : GameEvent {

  /// <summary>
  /// A player has hit the ball in the Arena
  /// </summary>
  public HitBallArenaEvent() : base() {
    // This clears storeEvent like the SubDungeon variant, but it carries no ball actor.
    storeEvent = false;
  }
}

/// <summary>
/// A player has hit the ball in this SubDungeon
/// </summary>
public class HitBallSubDungeonEvent : GameEvent {

  /// <summary>
  /// The instance of the ball EnemyBase
  /// </summary>
  public EnemyBase actor;

  /// <summary>
  /// A player has hit the ball in this SubDungeon
  /// </summary>
  public HitBallSubDungeonEvent(EnemyBase _actor) {
    // actor is the ball itself, so handlers act on the instance that was hit.
    actor = _actor;
    storeEvent = false;
  }
}
