/// <summary>
/// Display of the one-off first strike; OnceOffFirstStrikeHandler does the work.
/// </summary>
public class OnceOffFirstStrikeEffect : MarkerEffect
{
    public OnceOffFirstStrikeEffect(EffectManager _effectManager) :
        base(_effectManager, "OnceOffFirstStrikeEffect", 47266)
    {
    }
}
