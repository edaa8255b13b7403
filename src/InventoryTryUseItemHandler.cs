/// <summary>
/// Uses an inventory item once nothing earlier has refused (a targeting mode clears canUse) and
/// the item says it can be used now. Runs after the command handlers for that reason.
/// </summary>
public class InventoryTryUseItemHandler : GameEventHandler
{
    public InventoryTryUseItemHandler() : base(20)
    {
        typeList.Add(typeof(InventoryTryUseItemEvent));
        simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        InventoryItem item = _event.item;
        if (!_event.canUse || item == null || !item.Usable)
            return;
        if (GameManager.player == null || GameManager.player.Health <= 0)
            return;

        if (!item.CanUseNow())
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return;
        }

        item.UseItem();
        EventManager.AddEvent(new InventoryUseItemEvent(item));
    }

    /// <summary>
    /// The preview of the use: the item raises its own simulated events.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
    {
        if (_event.item != null && _event.item.Usable)
        {
            _event.item.MouseOverItem();
        }
    }
}
