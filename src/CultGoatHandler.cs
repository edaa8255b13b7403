/// <summary>
/// The cult's sacrificial goat: whoever kills it takes its strength (ten percent more damage)
/// and bears the mark of the goat killer.
/// </summary>
public class CultGoatHandler : GameEventHandler
{
    public CultGoatHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() != typeof(SacrificeGoat))
            return;
        PlayerObject player = _event.player;
        if (!player.Effects.CheckEffect(typeof(GoatKillEffect)))
        {
            player.Effects.AddEffect(typeof(GoatKillEffect));
            player.BonusDamagePercentage += 10;
        }
    }
}
