/// <summary>
/// Plain effect holding localized texts and a sprite number; it does not assign borderStyle and
/// overrides no behaviour.
/// </summary>
public class ImmunePhysicalEffect : AppliedEffect
{

    public ImmunePhysicalEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePhysicalEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePhysicalEffect");
        spriteNum = 6170;
    }

}
