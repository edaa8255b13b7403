/// <summary>
/// With PlayerLifeStealEffect each melee blow that lands steals life from the enemy (bloodless
/// and undead enemies have none to give).
/// </summary>
public class PlayerLifeStealHandler : GameEventHandler
{
    public PlayerLifeStealHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.damage <= 0 || !_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)))
            return;
        if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)) || _event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;
        EventManager.AddEvent(new PlayerLifeStolenEvent(_event.player, _event.enemy));
    }
}
