/// <summary>
/// Strikes poison the target; the combat code checks for it.
/// </summary>
public class PoisonStrikeEffect : MarkerEffect
{
    public PoisonStrikeEffect(EffectManager _effectManager) :
        base(_effectManager, "PoisonStrikeEffect", 47268)
    {
    }
}
