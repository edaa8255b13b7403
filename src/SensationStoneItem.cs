/// <summary>
/// +3 maximum health and +1 maximum mana while carried.
/// </summary>
public class SensationStoneItem : InventoryItem
{
    public SensationStoneItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_SensationStone"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_SensationStone");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SensationStone");
        SetAllSpriteNumbers(25632);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The bonus is added before the base call and taken back by the same amounts on removal,
        // so picking the stone up and dropping it leaves both maxima as they were.
        _player.HealthMax += 3;
        _player.ManaMax += 1;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Must mirror AddedToInventory; changing one amount without the other would shift the
        // maxima with every pickup and drop.
        _player.HealthMax -= 3;
        _player.ManaMax -= 1;
        base.RemovedFromInventory(_player);
    }
}
