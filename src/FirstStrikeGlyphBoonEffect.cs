/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class FirstStrikeGlyphBoonEffect : BoonEffect
{
    public FirstStrikeGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "FirstStrikeGlyphBoonEffect", 52252)
    {
    }
}
