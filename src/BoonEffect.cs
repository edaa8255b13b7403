/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work. The texts are
/// EffectDescription_NAME and EffectShortDescription_NAME; boons show no codex entry.
/// </summary>
public class BoonEffect : AppliedEffect
{
    public BoonEffect(EffectManager _effectManager, string _textName, int _spriteNum) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_" + _textName);
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_" + _textName);
        spriteNum = _spriteNum;
        borderStyle = 1;
    }
}
