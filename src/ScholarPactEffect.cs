/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class ScholarPactEffect : MarkerEffect
{
    public ScholarPactEffect(EffectManager _effectManager) :
        base(_effectManager, "ScholarPactEffect", 47253)
    {
    }
}
