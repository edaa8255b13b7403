/// <summary>
/// Strikes weaken the target; the combat code checks for it.
/// </summary>
public class WeakenStrikeEffect : MarkerEffect
{
    public WeakenStrikeEffect(EffectManager _effectManager) :
        base(_effectManager, "WeakenStrikeEffect", 47272)
    {
    }
}
