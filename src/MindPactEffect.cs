/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class MindPactEffect : MarkerEffect
{
    public MindPactEffect(EffectManager _effectManager) :
        base(_effectManager, "MindPactEffect", 47252)
    {
    }
}
