using UnityEngine;

/// <summary>
/// Each newly revealed tile that allows regen gives the player ManaRegen mana, up to the maximum;
/// mana burn stops it.
/// </summary>
public class PlayerManaRegenHandler : GameEventHandler
{
    public PlayerManaRegenHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (!_event.regenPlayer || player.Health <= 0 || player.Mana >= player.ManaMax)
            return;
        if (player.Effects.CheckEffect(typeof(ManaBurnEffect)))
            return;

        int amount = Mathf.Min(player.ManaRegen, player.ManaMax - player.Mana);
        if (amount <= 0)
            return;

        EventManager.AddEvent(new PlayerManaEvent(player, amount));
    }
}
