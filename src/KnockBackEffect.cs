using System;

/// <summary>
/// Knock back on strike: the player's strikes push the enemy back (PlayerKnockBackHandler); the
/// percentage is the extra damage the knock back deals.
/// </summary>
public class KnockBackEffect : AppliedEffect
{
    public int knockBackPercentage;

    public KnockBackEffect(EffectManager _effectManager) :
        this(_effectManager, 20)
    {
    }

    public KnockBackEffect(EffectManager _effectManager, int _knockBackPercentage) :
        base(_effectManager)
    {
        knockBackPercentage = _knockBackPercentage;
        SetText();
        spriteNum = 47277;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"), knockBackPercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"), knockBackPercentage);
        CornerText = knockBackPercentage.ToString();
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
        knockBackPercentage += ((KnockBackEffect)_effect).knockBackPercentage;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        knockBackPercentage -= ((KnockBackEffect)_effect).knockBackPercentage;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (knockBackPercentage <= 0)
        {
            Remove();
        }
    }
}
