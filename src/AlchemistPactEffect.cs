/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class AlchemistPactEffect : MarkerEffect
{
    public AlchemistPactEffect(EffectManager _effectManager) :
        base(_effectManager, "AlchemistPactEffect", 47250)
    {
    }
}
