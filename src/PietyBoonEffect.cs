using System;

/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PietyBoonEffect : AppliedEffect
{
    public int amount;

    public PietyBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public PietyBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager)
    {
        showCodex = false;
        amount = _amount;
        SetText();
        spriteNum = 52272;
        borderStyle = 1;
    }

    // Both texts carry the amount through their {0} placeholder.
    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PietyBoonEffect"), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PietyBoonEffect"), amount);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((PietyBoonEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((PietyBoonEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount == 0)
        {
            Remove();
        }
    }
}
