/// <summary>
/// The monk's trial: discipline hardens the body, so every level gained gives two more maximum
/// health.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyMonkHandler : TrialHandler
{
    public EasyMonkHandler() : base("DungeonSign_EasyMonk_Intro")
    {
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        _event.player.HealthMax += 2;
    }
}
