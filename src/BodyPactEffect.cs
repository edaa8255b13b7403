/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class BodyPactEffect : MarkerEffect
{
    public BodyPactEffect(EffectManager _effectManager) :
        base(_effectManager, "BodyPactEffect", 47251)
    {
    }
}
