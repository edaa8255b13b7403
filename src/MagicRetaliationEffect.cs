/// <summary>
/// Checked by the combat code when the enemy is hit by a spell.
/// </summary>
public class MagicRetaliationEffect : MarkerEffect
{
    public MagicRetaliationEffect(EffectManager _effectManager) :
        base(_effectManager, "MagicRetaliationEffect", 47262)
    {
    }
}
