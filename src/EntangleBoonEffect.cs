/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class EntangleBoonEffect : AppliedEffect
{
    public EntangleBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_EntangleBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_EntangleBoonEffect");
        spriteNum = 52251;
        borderStyle = 1;
    }
}
