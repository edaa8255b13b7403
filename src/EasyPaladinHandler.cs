/// <summary>
/// The paladin's trial: the undead fall to holy arms, and each one destroyed heals the player
/// by its level.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyPaladinHandler : TrialHandler
{
    public EasyPaladinHandler() : base("DungeonSign_EasyPaladin_Intro")
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.enemy.Level));
    }
}
