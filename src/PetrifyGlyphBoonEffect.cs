/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PetrifyGlyphBoonEffect : BoonEffect
{
    public PetrifyGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "PetrifyGlyphBoonEffect", 52270)
    {
    }
}
