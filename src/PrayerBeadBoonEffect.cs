/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PrayerBeadBoonEffect : AppliedEffect
{
    public PrayerBeadBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_PrayerBeadBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PrayerBeadBoonEffect");
        spriteNum = 52276;
        borderStyle = 1;
    }
}
