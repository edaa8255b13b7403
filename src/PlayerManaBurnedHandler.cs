/// <summary>
/// Mana burn on the player: each burn adds a stack of ManaBurnEffect, which stops mana regen until
/// a cure. While burned a PlayerManaBurnedRegenHandler waits for the cure.
/// </summary>
public class PlayerManaBurnedHandler : GameEventHandler
{
    public PlayerManaBurnedHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerManaBurnedEvent));
        typeList.Add(typeof(PlayerTryManaBurnEvent));
    }

    public virtual void ProcessGameEvent(PlayerTryManaBurnEvent _event)
    {
        EventManager.AddEvent(new PlayerManaBurnedEvent(_event.player, _event.enemy, null));
    }

    public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        _event.player.Effects.AddEffect(typeof(ManaBurnEffect));
        if (EventManager.GetHandlerByType(typeof(PlayerManaBurnedRegenHandler)) == null)
        {
            EventManager.AddHandler(new PlayerManaBurnedRegenHandler());
        }
    }
}
