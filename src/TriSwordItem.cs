/// <summary>
/// A sword charged by potions: each potion drunk fills it to +5 damage, spent one point a melee
/// strike (TriSwordHandler, registered while carried). It starts empty, showing 2 damage.
/// </summary>
public class TriSwordItem : InventoryItem
{
    private TriSwordHandler handler;

    public TriSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_TriSword"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TriSword");
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), 2);
        SetAllSpriteNumbers(25613);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        handler = new TriSwordHandler(this);
        EventManager.AddHandler(handler);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // The handler takes back the bonus it still holds and removes itself.
        EventManager.AddEvent(new RemoveTriSwordEvent());
        base.RemovedFromInventory(_player);
    }
}
