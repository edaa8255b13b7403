/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class SwapGlyphBoonEffect : BoonEffect
{
    public SwapGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "SwapGlyphBoonEffect", 52281)
    {
    }
}
