/// <summary>
/// A player has read this GraveStone
/// </summary>
public class GraveStoneReadEvent01 : GameEvent {

  /// <summary>
  /// Stores this Tomb State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has read this GraveStone
  /// </summary>
  public GraveStoneReadEvent01(QuestTrigger _item) {
    // The event keeps a reference to the QuestTrigger, so handlers read and change that same tomb
    // state.
    item = _item;
    // storeEvent is cleared, so both gravestone read events behave the same way here.
    storeEvent = false;
  }
}

/// <summary>
/// A player has read this GraveStone
/// </summary>
public class GraveStoneReadEvent02 : GameEvent {

  /// <summary>
  /// Stores this Tomb State
  /// </summary>
  public QuestTrigger item;

  /// <summary>
  /// A player has read this GraveStone 
  /// </summary>
  public GraveStoneReadEvent02(QuestTrigger _item) {
    // This matches GraveStoneReadEvent01 field for field; only the event type tells the two
    // gravestones apart.
    item = _item;
    storeEvent = false;
  }
}
