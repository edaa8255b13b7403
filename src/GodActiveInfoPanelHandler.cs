/// <summary>
/// Feeds the piety log panel: every logged piety message is added to it, shown in bold until the
/// log is seen.
/// </summary>
public class GodActiveInfoPanelHandler : GameEventHandler
{
    protected GodActiveInfoPanel panel;

    public GodActiveInfoPanelHandler(GodActiveInfoPanel _panel) : base((int)HandlerType.CommandHandler)
    {
        panel = _panel;
        typeList.Add(typeof(AddPietyLogMessageEvent));
    }

    public virtual void ProcessGameEvent(AddPietyLogMessageEvent _event)
    {
        if (_event.message == null)
            return;
        panel.AddGodMessage(_event.message);
        panel.RefreshPanel();
    }
}
