/// <summary>
/// A ConversionBonusEffect on the player adds its percentage to the points of every item
/// converted. The effect adds a handler with each stack, so only the first one registered acts.
/// </summary>
public class ConversionBonusHandler : GameEventHandler
{
    public ConversionBonusHandler() : base((int)HandlerType.ItemHandler)
    {
        typeList.Add(typeof(PlayerConvertItemEvent));
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        if (EventManager.GetHandlerByType(typeof(ConversionBonusHandler)) != this)
            return;
        PlayerObject player = _event.player;
        if (!player.Effects.CheckEffect(typeof(ConversionBonusEffect)))
            return;
        int percent = ((ConversionBonusEffect)player.Effects.GetEffectInstance(typeof(ConversionBonusEffect))).bonusPercent;
        int bonus = _event.conversionAmount * percent / 100;
        if (bonus > 0)
        {
            player.AddConversionAmount(bonus);
        }
    }
}
