/// <summary>
/// Registered while the player's mana is burned: a cure takes every burn stack away and removes
/// this handler.
/// </summary>
public class PlayerManaBurnedRegenHandler : GameEventHandler
{
    public PlayerManaBurnedRegenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerManaBurnCureEvent));
    }

    public virtual void ProcessGameEvent(PlayerManaBurnCureEvent _event)
    {
        while (_event.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
        {
            _event.player.Effects.RemoveEffect(typeof(ManaBurnEffect));
        }
        EventManager.RemoveHandler(this);
    }
}
