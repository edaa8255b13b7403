/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class WallBlastGlyphBoonEffect : BoonEffect
{
    public WallBlastGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "WallBlastGlyphBoonEffect", 52282)
    {
    }
}
