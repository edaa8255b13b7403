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

    /// <summary>
    /// The usual potion: one charge worth the whole value, drawn from the "textures/Bang" sheet.
    /// </summary>
    protected PotionBaseItem(string _nameKey, string _descriptionKey, int _spriteNumber, InventoryItemUseInfo _useType)
        : this(15, 10, TextManager.getTextManager().GetText(_nameKey), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText(_descriptionKey);
        SetAllSpriteNumbers(_spriteNumber);
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        usable = true;
        useType = _useType;
    }

    /// <summary>
    /// Spends one charge and its share of the value (never below 0); the last charge queues the
    /// item's removal.
    /// </summary>
    protected void SpendCharge()
    {
        Charges--;
        Value -= valuePerCharge;
        if (Value < 0)
        {
            Value = 0;
        }
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }
    }

    /// <summary>
    /// After a potion's own work: QuaffAnyPotionEvent (the tri-sword and alchemist's scroll listen
    /// for it) and the quaff sound.
    /// </summary>
    protected void AnnounceQuaff()
    {
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
    }

    public override void UseItem()
    {
        base.UseItem();
    }
}
