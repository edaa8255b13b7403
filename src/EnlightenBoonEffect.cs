/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class EnlightenBoonEffect : BoonEffect
{
    public EnlightenBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "EnlightenBoonEffect", 52250)
    {
    }
}
