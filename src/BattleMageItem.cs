/// <summary>
/// +2 base damage and +2 maximum mana while carried.
/// </summary>
public class BattleMageItem : InventoryItem
{
    public BattleMageItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_BattleMage"), "textures/Bang", InventoryItemType.Physical)
    {
        // Uses |= so Lockerable is added without clearing the flags already in itemType.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BattleMage");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BattleMage");
        SetAllSpriteNumbers(25638);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Damage and mana each rise by 2 here and are reduced by the same 2 in
        // RemovedFromInventory, keeping a pickup-and-drop pair neutral.
        _player.BaseDamage += 2;
        _player.ManaMax += 2;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 2;
        _player.ManaMax -= 2;
        base.RemovedFromInventory(_player);
    }
}
