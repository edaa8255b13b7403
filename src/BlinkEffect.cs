/// <summary>
/// EnemyBase.TakeDamage blinks the enemy to a new place after a hit that does not kill it.
/// </summary>
public class BlinkEffect : AppliedEffect
{
    public BlinkEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BlinkEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BlinkEffect");
        spriteNum = 47257;
        borderStyle = 1;
    }
}
