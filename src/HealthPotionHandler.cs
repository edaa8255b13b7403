using UnityEngine;

/// <summary>
/// A health potion heals 40 percent of maximum health plus HealthPotionPower percent, up to the
/// maximum. The simulated quaff (the potion's preview) raises the same heal simulated.
/// </summary>
public class HealthPotionHandler : GameEventHandler
{
    public const float BaseHealShare = 0.4f;

    public HealthPotionHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
        simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
    }

    public static int HealAmount(PlayerObject _player)
    {
        return Mathf.FloorToInt(_player.HealthMax * (BaseHealShare + _player.HealthPotionPower / 100f));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        PlayerObject player = _event.player;
        EventManager.AddEvent(new PlayerHealthEvent(player, HealAmount(player)));
        EventManager.AddEvent(new AnimHealEvent(new GridPos(player.GridPosX, player.GridPosY), 0.01f));
    }

    public virtual void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
    {
        EventManager.AddSimulatedEvent(new PlayerHealthEvent(_event.player, HealAmount(_event.player)));
    }
}
