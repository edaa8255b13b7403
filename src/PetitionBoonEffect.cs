/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PetitionBoonEffect : AppliedEffect
{
    public PetitionBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_PetitionBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetitionBoonEffect");
        spriteNum = 52269;
        borderStyle = 1;
    }
}
