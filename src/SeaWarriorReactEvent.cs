/// <summary>
/// Carries one EnemyBase actor and clears the inherited storeEvent flag.
/// </summary>
public class SeaWarriorReactEvent : GameEvent {

  public EnemyBase actor;

  public SeaWarriorReactEvent(EnemyBase _actor) {
    actor = _actor;
    storeEvent = false;
  }
}
