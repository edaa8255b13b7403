/// <summary>
/// EnemyBase queues the slow removal when the enemy is hit.
/// </summary>
public class SlowedEffect : AppliedEffect
{
    public SlowedEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SlowedEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowedEffect");
        spriteNum = 47270;
        borderStyle = 1;
    }
}
