/// <summary>
/// Health and mana given to the player through events (pickups, potions, life steal, full
/// restores).
/// </summary>
public class PlayerRegenHandler : GameEventHandler
{
    public PlayerRegenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerHealthEvent));
        typeList.Add(typeof(PlayerManaEvent));
        typeList.Add(typeof(PlayerFullRegenEvent));
    }

    public virtual void ProcessGameEvent(PlayerHealthEvent _event)
    {
        _event.player.AddHealth(_event.amount, false);
    }

    public virtual void ProcessGameEvent(PlayerManaEvent _event)
    {
        _event.player.AddMana(_event.amount);
    }

    /// <summary>
    /// Health above the maximum (overheal) is kept.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerFullRegenEvent _event)
    {
        PlayerObject player = _event.player;
        if (player.Health < player.HealthMax)
        {
            player.AddHealth(player.HealthMax - player.Health, false);
        }
        if (player.Mana < player.ManaMax)
        {
            player.AddMana(player.ManaMax - player.Mana);
        }
    }
}
