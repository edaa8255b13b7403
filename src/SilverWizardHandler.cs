/// <summary>
/// The silver wizard's challenge: the wizard shrugs off half of every physical blow (half
/// physical resistance), so spells carry the fight.
/// </summary>
public class SilverWizardHandler : GameEventHandler
{
    public SilverWizardHandler() : base(10)
    {
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType != typeof(SilverWizardBoss) || !_event.parentLevel.IsEnemy(_event.gridX, _event.gridY))
            return;
        EnemyBase wizard = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        wizard.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(wizard.Effects, 50f, 100));
    }
}
