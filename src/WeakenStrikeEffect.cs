/// <summary>
/// Strikes weaken the target; the combat code checks for it.
/// </summary>
public class WeakenStrikeEffect : AppliedEffect
{
    public WeakenStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WeakenStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenStrikeEffect");
        spriteNum = 47272;
        borderStyle = 1;
    }
}
