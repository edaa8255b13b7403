/// <summary>
/// Strikes poison the target; the combat code checks for it.
/// </summary>
public class PoisonStrikeEffect : AppliedEffect
{
    public PoisonStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PoisonStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonStrikeEffect");
        spriteNum = 47268;
        borderStyle = 1;
    }
}
