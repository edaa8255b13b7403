/// <summary>
/// The thief's trial: every treasure cracked open also yields its level in gold.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyThiefHandler : TrialHandler
{
    public EasyThiefHandler() : base("DungeonSign_EasyThief_Intro")
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() != typeof(ThiefTreasure))
            return;
        EventManager.AddEvent(new EarnGoldEvent(_event.player, _event.enemy.Level));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
    }
}
