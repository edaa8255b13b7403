/// <summary>
/// Physical resistance, capped at resistCap (the owner's maximum resistance); see ResistEffect.
/// </summary>
public class PhysicalResistEffect : ResistEffect
{
    public PhysicalResistEffect(EffectManager _effectManager) :
        this(_effectManager, 50f, 100)
    {
    }

    public PhysicalResistEffect(EffectManager _effectManager, float _resistance, int _resistCap) :
        base(_effectManager, "PhysicalResistEffect", 47284, _resistance, _resistCap)
    {
    }
}
