/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PlantationGainBoonEffect : AppliedEffect
{
    public PlantationGainBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_PlantationGainBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlantationGainBoonEffect");
        spriteNum = 52274;
        borderStyle = 1;
    }
}
