/// <summary>
/// The crusader's trial: zeal mends wounds, so every kill heals the player by the enemy's
/// level.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyCrusaderHandler : TrialHandler
{
    public EasyCrusaderHandler() : base("DungeonSign_EasyCrusader_Intro")
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.enemy.Level));
    }
}
