/// <summary>
/// An effect that handlers check for and that shows itself: the texts EffectDescription_NAME and
/// EffectShortDescription_NAME, and its icon.
/// </summary>
public class MarkerEffect : AppliedEffect
{
    public MarkerEffect(EffectManager _effectManager, string _textName, int _spriteNum) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_" + _textName);
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_" + _textName);
        spriteNum = _spriteNum;
        borderStyle = 1;
    }
}
