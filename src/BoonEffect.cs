/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work. The texts are
/// EffectDescription_NAME and EffectShortDescription_NAME; boons show no codex entry.
/// </summary>
public class BoonEffect : MarkerEffect
{
    public BoonEffect(EffectManager _effectManager, string _textName, int _spriteNum) :
        base(_effectManager, _textName, _spriteNum)
    {
        showCodex = false;
    }
}
