/// <summary>
/// A boss's head lying where the boss fell, to be taken or sold on the spot (EnemyTrophyPanel).
/// </summary>
public class MonsterHeadInteraction : PickupInteraction
{
    public InventoryItem item;
    public string itemName;

    public MonsterHeadInteraction(InventoryItem _item)
        : base()
    {
        item = _item;
        itemName = _item.Name;
        SetGraphic(_item.CreateSprite(1f, 1f));
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return EnemyTrophyPanel.CreateNew(this);
    }
}
