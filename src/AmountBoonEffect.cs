using System;

/// <summary>
/// Boon display of a boon with an amount: both texts (EffectDescription_NAME,
/// EffectShortDescription_NAME) carry the amount through their {0} placeholder. Combined boons add
/// their amounts; the god's handler does the work.
/// </summary>
public class AmountBoonEffect : AppliedEffect
{
    public int amount;
    protected string textName;

    public AmountBoonEffect(EffectManager _effectManager, string _textName, int _spriteNum, int _amount) :
        base(_effectManager)
    {
        textName = _textName;
        showCodex = false;
        amount = _amount;
        SetText();
        spriteNum = _spriteNum;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_" + textName), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_" + textName), amount);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((AmountBoonEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((AmountBoonEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount == 0)
        {
            Remove();
        }
    }
}
