/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class KnockBackGlyphBoonEffect : BoonEffect
{
    public KnockBackGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "KnockBackGlyphBoonEffect", 52258)
    {
    }
}
