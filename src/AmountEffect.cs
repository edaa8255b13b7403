using System;

/// <summary>
/// An effect holding an amount, shown in its texts (EffectDescription_NAME,
/// EffectShortDescription_NAME through their {0} placeholder) and its corner. Amounts add up, e.g.
/// 20 and 20 give 40; splitting takes the other's amount off.
/// </summary>
public class AmountEffect : AppliedEffect
{
    public int amount;
    protected string textName;

    public AmountEffect(EffectManager _effectManager, string _textName, int _spriteNum, int _amount) :
        base(_effectManager)
    {
        textName = _textName;
        amount = _amount;
        SetText();
        spriteNum = _spriteNum;
        borderStyle = 1;
    }

    protected void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_" + textName), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_" + textName), amount);
        CornerText = amount.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetText();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((AmountEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((AmountEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount <= 0)
        {
            Remove();
        }
    }
}
