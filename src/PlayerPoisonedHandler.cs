/// <summary>
/// Poison on the player: each poisoning adds a stack of PoisonPlayerEffect, which stops health
/// regen until a cure. While poisoned a PlayerPoisonedRegenHandler waits for the cure.
/// </summary>
public class PlayerPoisonedHandler : GameEventHandler
{
    public PlayerPoisonedHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerTryPoisonEvent));
    }

    public virtual void ProcessGameEvent(PlayerTryPoisonEvent _event)
    {
        EventManager.AddEvent(new PlayerPoisonedEvent(_event.player, _event.enemy, null));
    }

    public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        PlayerObject player = _event.player;
        player.Effects.AddEffect(typeof(PoisonPlayerEffect));
        if (EventManager.GetHandlerByType(typeof(PlayerPoisonedRegenHandler)) == null)
        {
            EventManager.AddHandler(new PlayerPoisonedRegenHandler());
        }
        EventManager.AddEvent(new AnimPoisonEvent(new GridPos(player.GridPosX, player.GridPosY), 0.1f));
    }
}
