/// <summary>
/// The Midas glove turns kills to gold: each enemy slain (one that gives experience) leaves its
/// level in gold to the player.
/// </summary>
public class MidasGloveHandler : GameEventHandler
{
    public MidasGloveHandler() : base((int)HandlerType.ItemHandler)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        EventManager.AddEvent(new EarnGoldEvent(_event.player, _event.enemy.Level));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
    }
}
