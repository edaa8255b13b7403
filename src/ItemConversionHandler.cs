/// <summary>
/// Converting items: an item given up adds its conversion value to the player's conversion
/// points. At the threshold the player converts (PlayerConvertBonusEvent, which the race handlers
/// answer), and the points past the threshold are added again.
/// </summary>
public class ItemConversionHandler : GameEventHandler
{
    protected PlayerObject player;

    public ItemConversionHandler(PlayerObject _player) : base((int)HandlerType.CommandHandler)
    {
        player = _player;
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerAddExcessConversionEvent));
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        InventoryItem item = _event.item;
        if (item != null && player.Inventory.GetItemSlot(item) != null)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(player, item));
        }
        EventManager.AddEvent(new AudioConvertItemEvent(0.01f));
        player.AddConversionAmount(_event.conversionAmount);
    }

    public virtual void ProcessGameEvent(PlayerAddExcessConversionEvent _event)
    {
        if (_event.excess > 0)
        {
            player.AddConversionAmount(_event.excess, false);
        }
    }
}
