/// <summary>
/// Marks a blessed strike; GodHandler removes it once used.
/// </summary>
public class BlessStrikeEffect : AppliedEffect
{
    public BlessStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BlessStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BlessStrikeEffect");
        spriteNum = 47256;
        borderStyle = 1;
    }
}
