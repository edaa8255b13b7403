/// <summary>
/// Registered while the player is poisoned: a cure takes every poison stack away and removes this
/// handler.
/// </summary>
public class PlayerPoisonedRegenHandler : GameEventHandler
{
    public PlayerPoisonedRegenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerPoisonCureEvent));
    }

    public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
    {
        while (_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            _event.player.Effects.RemoveEffect(typeof(PoisonPlayerEffect));
        }
        EventManager.RemoveHandler(this);
    }
}
