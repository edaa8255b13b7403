/// <summary>
/// A stacking effect on the player whose texts (EffectDescription_NAME, EffectShortDescription_NAME)
/// show the stack count, with the count in the icon's corner from two stacks on.
/// </summary>
public class StackingEffect : AppliedEffect
{
    protected string textName;

    public StackingEffect(EffectManager _effectManager, string _textName, int _spriteNum) :
        base(_effectManager)
    {
        textName = _textName;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_" + textName), 1);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_" + textName), 1);
        spriteNum = _spriteNum;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
        SetText();
    }

    public override void Remove()
    {
        base.Remove();
        SetText();
    }

    protected virtual void SetText()
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_" + textName), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_" + textName), effectCount);
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
        else
        {
            CornerText = string.Empty;
        }
    }
}
