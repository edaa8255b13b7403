/// <summary>
/// A shop selling one item at the item's Value. spent marks that gold changed hands (or the item
/// was otherwise taken), which ends the no-spending accolade.
/// </summary>
public class ShopInteraction : PickupInteraction
{
    public InventoryItem item;
    public string shopName;
    public bool spent;

    public ShopInteraction(InventoryItem _item)
        : base()
    {
        item = _item;
        shopName = TextManager.getTextManager().GetText("ShopInteraction_Name");
        spent = false;
        SetGraphic((int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + 5);
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return ShopInfoPanel.CreateNew(this);
    }
}
