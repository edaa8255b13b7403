/// <summary>
/// +10 base damage while carried.
/// </summary>
public class ReallyBigSwordItem : InventoryItem
{
    public ReallyBigSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_ReallyBigSword"), "textures/Bang", InventoryItemType.Physical)
    {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ReallyBigSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ReallyBigSword");
        // Every sprite slot shares this one sprite number.
        SetAllSpriteNumbers(25619);
    }

    /// <summary>
    /// Adds 10 on pickup, and RemovedFromInventory takes exactly 10 back, so the carrier's base
    /// damage returns to its earlier value: for example, 12 goes to 22 and back to 12.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage += 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 10;
        base.RemovedFromInventory(_player);
    }
}
