using UnityEngine;

/// <summary>
/// A mana potion restores 40 percent of maximum mana plus ManaPotionPower percent, up to the
/// maximum. BloodmageManaPotionHandler takes this handler's place for the blood mage.
/// </summary>
public class ManaPotionHandler : GameEventHandler
{
    public const float BaseRestoreShare = 0.4f;

    public ManaPotionHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(QuaffManaPotionEvent));
        simulatedTypeList.Add(typeof(QuaffManaPotionEvent));
    }

    public static int RestoreAmount(PlayerObject _player)
    {
        return Mathf.Max(1, Mathf.FloorToInt(_player.ManaMax * (BaseRestoreShare + _player.ManaPotionPower / 100f)));
    }

    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        PlayerObject player = _event.player;
        EventManager.AddEvent(new PlayerManaEvent(player, RestoreAmount(player)));
        EventManager.AddEvent(new AnimHealEvent(new GridPos(player.GridPosX, player.GridPosY), 0.01f));
    }

    public virtual void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
    {
        EventManager.AddSimulatedEvent(new PlayerManaEvent(_event.player, RestoreAmount(_event.player)));
    }
}
