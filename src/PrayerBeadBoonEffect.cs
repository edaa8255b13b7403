/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PrayerBeadBoonEffect : BoonEffect
{
    public PrayerBeadBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "PrayerBeadBoonEffect", 52276)
    {
    }
}
