/// <summary>
/// Boon display of the learning boon.
/// </summary>
public class LearningEffect : MarkerEffect
{
    public LearningEffect(EffectManager _effectManager) :
        base(_effectManager, "LearningEffect", 47260)
    {
    }
}
