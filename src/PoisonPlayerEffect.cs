/// <summary>
/// Stacking poison on the player; PlayerHealthRegenHandler heals nothing while it is present.
/// </summary>
public class PoisonPlayerEffect : StackingEffect
{
    public PoisonPlayerEffect(EffectManager _effectManager) :
        base(_effectManager, "PoisonPlayerEffect", 47275)
    {
    }
}
