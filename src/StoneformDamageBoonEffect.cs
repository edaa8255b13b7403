/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneformDamageBoonEffect : AppliedEffect
{
    public StoneformDamageBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_StoneformDamageBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneformDamageBoonEffect");
        spriteNum = 52280;
        borderStyle = 1;
    }
}
