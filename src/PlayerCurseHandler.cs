/// <summary>
/// Curses on the player: each curse adds a CursedEffect stack and lowers the player's maximum
/// resistance by CurseResistLoss; each cure takes one stack and gives the resistance back.
/// </summary>
public class PlayerCurseHandler : GameEventHandler
{
    public const int CurseResistLoss = 10;

    public PlayerCurseHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerCursedEvent));
        typeList.Add(typeof(PlayerCurseCureEvent));
    }

    public virtual void ProcessGameEvent(PlayerCursedEvent _event)
    {
        _event.player.Effects.AddEffect(typeof(CursedEffect));
        _event.player.MaxResistance -= CurseResistLoss;
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    public virtual void ProcessGameEvent(PlayerCurseCureEvent _event)
    {
        if (_event.player.Effects.CheckEffect(typeof(CursedEffect)))
        {
            _event.player.Effects.RemoveEffect(typeof(CursedEffect));
            _event.player.MaxResistance += CurseResistLoss;
            GameManager.interfaceManager.PanelStack.RefreshPanels();
        }
    }
}
