using System;

/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class AddConvertPointsBoonEffect : AppliedEffect
{
    public int amount;

    public AddConvertPointsBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public AddConvertPointsBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager)
    {
        showCodex = false;
        amount = _amount;
        SetText();
        spriteNum = 52241;
        borderStyle = 1;
    }

    // Both texts carry the amount through their {0} placeholder.
    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_AddConvertPointsBoonEffect"), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_AddConvertPointsBoonEffect"), amount);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((AddConvertPointsBoonEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((AddConvertPointsBoonEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount == 0)
        {
            Remove();
        }
    }
}
