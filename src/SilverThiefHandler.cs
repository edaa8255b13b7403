/// <summary>
/// The silver thief's challenge: the master thief picks the player's pocket with every blow that
/// lands, up to five gold each time.
/// </summary>
public class SilverThiefHandler : GameEventHandler
{
    public SilverThiefHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        if (!(_event.enemy is SilverThiefBoss) || _event.damage <= 0)
            return;
        int stolen = System.Math.Min(5, _event.player.Gold);
        if (stolen > 0)
            EventManager.AddEvent(new SpendGoldEvent(_event.player, stolen));
    }
}
