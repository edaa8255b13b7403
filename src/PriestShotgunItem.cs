/// <summary>
/// +4 base damage while carried.
/// </summary>
public class PriestShotgunItem : InventoryItem
{
    public PriestShotgunItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_PriestShotgun"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_PriestShotgun");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestShotgun");
        SetAllSpriteNumbers(25622);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // A flat +4 to BaseDamage on pickup, so a base damage of 10 becomes 14 while the item is
        // carried.
        _player.BaseDamage += 4;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Undoes the +4 from AddedToInventory, so each carried shotgun adds 4, and dropping it
        // returns 14 to 10.
        _player.BaseDamage -= 4;
        base.RemovedFromInventory(_player);
    }
}
