/// <summary>
/// Makes the enemy strike with magic; EnemyBase checks for it when it works out damage.
/// </summary>
public class MagicDamageEffect : AppliedEffect
{
    public MagicDamageEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MagicDamageEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicDamageEffect");
        spriteNum = 47261;
        borderStyle = 1;
    }
}
