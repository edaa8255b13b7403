/// <summary>
/// Carries only localized description texts, a sprite number and border style 1; every behaviour
/// comes from AppliedEffect unchanged.
/// </summary>
public class GoatKillEffect : AppliedEffect
{

    public GoatKillEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_GoatKillEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatKillEffect");
        spriteNum = 47121;
		borderStyle = 1;
    }

}
