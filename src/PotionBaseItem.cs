/// <summary>
/// Base of the potions. val keeps the value given to the constructor so subclasses can set
/// valuePerCharge from it. Potions are usable on the player, one charge each by default; the
/// subclass UseItem spends the charge, queues its own removal and calls this base.
/// </summary>
public class PotionBaseItem : InventoryItem
{
    protected int val;

    public PotionBaseItem(int _conversionValue, int _value, string _name, string _texture, InventoryItemType _itemType)
        : base(_conversionValue, _value, _name, _texture, _itemType)
    {
        val = _value;
        usable = true;
        charges = 1;
        valuePerCharge = _value;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        base.UseItem();
    }
}
