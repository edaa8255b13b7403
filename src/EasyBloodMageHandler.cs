/// <summary>
/// The blood mage's trial: blood feeds magic, so every kill gives back a point of mana.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyBloodMageHandler : TrialHandler
{
    public EasyBloodMageHandler() : base("DungeonSign_EasyBloodMage_Intro")
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        EventManager.AddEvent(new PlayerManaEvent(_event.player, 1));
    }
}
