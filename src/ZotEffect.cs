/// <summary>
/// Display of the zot orb halving the enemy's maximum health.
/// </summary>
public class ZotEffect : AppliedEffect
{
    public ZotEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ZotEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ZotEffect");
        spriteNum = 47273;
        borderStyle = 1;
    }
}
