/// <summary>
/// The tinker's trial: a good bargain pays, so every purchase gives a tenth of its price back.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyTinkerHandler : TrialHandler
{
    public EasyTinkerHandler() : base("DungeonSign_EasyTinker_Intro")
    {
        typeList.Add(typeof(ShopPickupEvent));
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        if (!_event.shop.spent || _event.shop.item == null)
            return;
        int refund = _event.shop.item.Value / 10;
        if (refund > 0)
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, refund));
    }
}
