using System;

/// <summary>
/// Petrifying an enemy gives this much extra experience (GlyphEffectHandler).
/// </summary>
public class PetrifyExperienceEffect : AppliedEffect
{
    public int amount;

    public PetrifyExperienceEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PetrifyExperienceEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager)
    {
        amount = _amount;
        SetText();
        spriteNum = 47278;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PetrifyExperienceEffect"), amount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PetrifyExperienceEffect"), amount);
        CornerText = amount.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetText();
    }

    /// <summary>
    /// Amounts add up, e.g. 20 and 20 give 40.
    /// </summary>
    public override void CombineEffect(AppliedEffect _effect)
    {
        amount += ((PetrifyExperienceEffect)_effect).amount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        amount -= ((PetrifyExperienceEffect)_effect).amount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (amount <= 0)
        {
            Remove();
        }
    }
}
