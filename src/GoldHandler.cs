/// <summary>
/// The player's gold: earned (pickups, sales) and spent (shops, tributes).
/// </summary>
public class GoldHandler : GameEventHandler
{
    public GoldHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(EarnGoldEvent));
        typeList.Add(typeof(SpendGoldEvent));
    }

    public virtual void ProcessGameEvent(EarnGoldEvent _event)
    {
        if (_event.amount != 0)
        {
            _event.player.Gold += _event.amount;
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// Gold never goes below zero.
    /// </summary>
    public virtual void ProcessGameEvent(SpendGoldEvent _event)
    {
        int amount = System.Math.Min(_event.amount, _event.player.Gold);
        if (amount > 0)
        {
            _event.player.Gold -= amount;
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
