using UnityEngine;

/// <summary>
/// Each newly revealed tile that allows regen heals the player by level times HealthRegen
/// (rounded) plus HealthRegenBonus, up to the maximum; poison stops it.
/// </summary>
public class PlayerHealthRegenHandler : GameEventHandler
{
    public PlayerHealthRegenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (!_event.regenPlayer || player.Health <= 0 || player.Health >= player.HealthMax)
            return;
        if (player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
            return;

        int amount = (int)Mathf.Round(player.Level * player.HealthRegen) + player.HealthRegenBonus;
        amount = Mathf.Min(amount, player.HealthMax - player.Health);
        if (amount <= 0)
            return;

        EventManager.AddEvent(new PlayerHealthEvent(player, amount));
        EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), amount, 0.1f));
    }
}
