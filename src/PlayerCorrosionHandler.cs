/// <summary>
/// Corrosion and weakness on the player. Each corrosion adds a CorrodedEffect stack (every stack
/// adds a point to the blows the player takes); each weakening adds a WeakenedEffect stack (every
/// stack takes a point from the player's base damage). Corrosion-immune players are spared.
/// </summary>
public class PlayerCorrosionHandler : GameEventHandler
{
    public PlayerCorrosionHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerCorrosionEvent));
        typeList.Add(typeof(PlayerTryCorrosionEvent));
        typeList.Add(typeof(PlayerWeakenEvent));
        typeList.Add(typeof(PlayerTryWeakenEvent));
    }

    public virtual void ProcessGameEvent(PlayerTryCorrosionEvent _event)
    {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
        {
            EventManager.AddEvent(new PlayerCorrosionEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
        if (_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
            return;
        _event.player.Effects.AddEffect(typeof(CorrodedEffect));
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    public virtual void ProcessGameEvent(PlayerTryWeakenEvent _event)
    {
        EventManager.AddEvent(new PlayerWeakenEvent(_event.player));
    }

    public virtual void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        _event.player.Effects.AddEffect(typeof(WeakenedEffect));
        EventManager.AddEvent(new UIPlayerDamageEvent(_event.player));
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
