/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class SpiritPactEffect : MarkerEffect
{
    public SpiritPactEffect(EffectManager _effectManager) :
        base(_effectManager, "SpiritPactEffect", 47254)
    {
    }
}
