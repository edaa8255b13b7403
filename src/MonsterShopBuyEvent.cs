/// <summary>
/// A player has bought an item in this SubDungeon
/// </summary>
public class MonsterShopBuyEvent : GameEvent {

  /// <summary>
  /// A player has bought an item in this SubDungeon
  /// </summary>
  public MonsterShopBuyEvent() : base() {
    // No item or price is carried; the handler must look up what was bought.
    storeEvent = false;
  }
}
