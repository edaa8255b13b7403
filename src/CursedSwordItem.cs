/// <summary>
/// +6 base damage and one curse while carried.
/// </summary>
public class CursedSwordItem : InventoryItem
{
    public CursedSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_CursedSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Cursed)
    {
        // Added after the base constructor, so the lockerable flag joins the physical and cursed
        // flags already set.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CursedSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CursedSword");
        SetAllSpriteNumbers(25623);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Adds 6 base damage and a CursedEffect; RemovedFromInventory takes back exactly these, so
        // the amount and the effect type must be changed in both places together.
        _player.BaseDamage += 6;
        _player.Effects.AddEffect(typeof(CursedEffect));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 6;
        _player.Effects.RemoveEffect(typeof(CursedEffect));
        base.RemovedFromInventory(_player);
    }
}
