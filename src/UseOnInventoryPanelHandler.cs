/// <summary>
/// The choice made in the use-on-inventory panel (which item a seal is used on).
/// </summary>
public class UseOnInventoryPanelHandler : GameEventHandler
{
    protected UseOnInventoryPanel panel;

    public UseOnInventoryPanelHandler(UseOnInventoryPanel _panel) : base((int)HandlerType.CommandHandler)
    {
        panel = _panel;
        typeList.Add(typeof(UISetInventoryItemToUse));
    }

    public virtual void ProcessGameEvent(UISetInventoryItemToUse _event)
    {
        if (_event.item != null)
        {
            panel.SetSelection(_event.item);
        }
    }
}
