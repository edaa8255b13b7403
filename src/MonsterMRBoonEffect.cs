using System;

/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MonsterMRBoonEffect : AppliedEffect
{
    public int amount;

    public MonsterMRBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MonsterMRBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager)
    {
        showCodex = false;
        amount = _amount;
        SetText();
        spriteNum = 52268;
        borderStyle = 1;
    }

    // Both texts carry the amount through their {0} placeholder.
    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_MonsterMRBoonEffect"), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_MonsterMRBoonEffect"), amount);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((MonsterMRBoonEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((MonsterMRBoonEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount == 0)
        {
            Remove();
        }
    }
}
