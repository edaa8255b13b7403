/// <summary>
/// Comes back when killed: EnemyBase.TakeDamage fills in the position and level of reviveTrigger
/// and queues it in place of the death.
/// </summary>
public class ReviveEffect : AppliedEffect
{
    public EnemySpawnEvent reviveTrigger;

    public ReviveEffect(EffectManager _effectManager) :
        this(_effectManager, null)
    {
    }

    public ReviveEffect(EffectManager _effectManager, EnemySpawnEvent _reviveTrigger) :
        base(_effectManager)
    {
        reviveTrigger = _reviveTrigger;
        Description = TextManager.getTextManager().GetText("EffectDescription_ReviveEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReviveEffect");
        spriteNum = 47290;
        borderStyle = 1;
    }
}
