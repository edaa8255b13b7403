using UnityEngine;

/// <summary>
/// Life taken from an enemy heals the player by the effect's amount times the enemy's level, up
/// to the player's maximum health.
/// </summary>
public class PlayerLifeStolenHandler : GameEventHandler
{
    public PlayerLifeStolenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerLifeStolenEvent));
    }

    public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event)
    {
        PlayerObject player = _event.player;
        if (!player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)))
            return;

        int amount = ((PlayerLifeStealEffect)player.Effects.GetEffectInstance(typeof(PlayerLifeStealEffect))).amount * _event.enemy.Level;
        amount = Mathf.Min(amount, player.HealthMax - player.Health);
        if (amount <= 0)
            return;

        EventManager.AddEvent(new PlayerHealthEvent(player, amount));
        EventManager.AddEvent(new PlayerLifeStealAmountEvent(player, amount));
        EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), amount, 0.1f));
    }
}
