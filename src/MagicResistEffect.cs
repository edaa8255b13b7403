/// <summary>
/// Magic resistance, capped at resistCap (the owner's maximum resistance); see ResistEffect.
/// </summary>
public class MagicResistEffect : ResistEffect
{
    public MagicResistEffect(EffectManager _effectManager) :
        this(_effectManager, 50f, 100)
    {
    }

    public MagicResistEffect(EffectManager _effectManager, float _resistance, int _resistCap) :
        base(_effectManager, "MagicResistEffect", 47283, _resistance, _resistCap)
    {
    }
}
