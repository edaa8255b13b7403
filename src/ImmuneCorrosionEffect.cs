/// <summary>
/// Plain effect holding localized texts and a sprite number; like a few others here, it never
/// assigns borderStyle.
/// </summary>
public class ImmuneCorrosionEffect : AppliedEffect
{

    public ImmuneCorrosionEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneCorrosionEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneCorrosionEffect");
        spriteNum = 6180;
    }

}
