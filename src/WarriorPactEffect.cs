/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class WarriorPactEffect : MarkerEffect
{
    public WarriorPactEffect(EffectManager _effectManager) :
        base(_effectManager, "WarriorPactEffect", 47255)
    {
    }
}
