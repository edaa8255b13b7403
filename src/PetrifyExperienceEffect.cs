/// <summary>
/// Petrifying an enemy gives this much extra experience (GlyphEffectHandler).
/// </summary>
public class PetrifyExperienceEffect : AmountEffect
{
    public PetrifyExperienceEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PetrifyExperienceEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "PetrifyExperienceEffect", 47278, _amount)
    {
    }
}
