/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PlantationGrowBoonEffect : AppliedEffect
{
    public PlantationGrowBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_PlantationGrowBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlantationGrowBoonEffect");
        spriteNum = 52275;
        borderStyle = 1;
    }
}
