/// <summary>
/// Boon display of worshipping the god; the sprite is the god's own worship icon.
/// </summary>
public class GodWorshipBoonEffect : BoonEffect
{
    public GodWorshipBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 52230)
    {
    }

    public GodWorshipBoonEffect(EffectManager _effectManager, int _spriteNum) :
        base(_effectManager, "GodWorshipBoonEffect", _spriteNum)
    {
    }
}
