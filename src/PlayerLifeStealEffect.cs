using System;

/// <summary>
/// Life steal on the player's strikes; PlayerLifeStealHandler heals lifeStealAmount times the
/// enemy's level.
/// </summary>
public class PlayerLifeStealEffect : AppliedEffect
{
    public int lifeStealAmount;

    public PlayerLifeStealEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PlayerLifeStealEffect(EffectManager _effectManager, int _lifeStealAmount) :
        base(_effectManager)
    {
        lifeStealAmount = _lifeStealAmount;
        SetText();
        spriteNum = 47279;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
        CornerText = lifeStealAmount.ToString();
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
        lifeStealAmount += ((PlayerLifeStealEffect)_effect).lifeStealAmount;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        lifeStealAmount -= ((PlayerLifeStealEffect)_effect).lifeStealAmount;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (lifeStealAmount <= 0)
        {
            Remove();
        }
    }
}
