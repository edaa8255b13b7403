/// <summary>
/// Three events: one carries an InventoryItem, two carry an EnemyBase actor, and every constructor
/// clears the inherited storeEvent flag.
/// </summary>
public class WizardExeConvertEvent : GameEvent {

  public InventoryItem item;

  public WizardExeConvertEvent(InventoryItem _item) {
    item = _item;
    storeEvent = false;  
  }
}

public class WizardExeEvent : GameEvent {

  public EnemyBase actor;

  public WizardExeEvent(EnemyBase _actor) {
    actor = _actor;
    storeEvent = false;  
  }
}

public class WizardExeScanEvent : GameEvent {

  public EnemyBase actor;

  public WizardExeScanEvent(EnemyBase _actor) {
    actor = _actor;
    storeEvent = false;  
  }
}
