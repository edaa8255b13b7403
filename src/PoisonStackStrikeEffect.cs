using System;

/// <summary>
/// Each strike adds this many poison stacks to the enemy (PoisonStackEnemyEffect).
/// </summary>
public class PoisonStackStrikeEffect : AppliedEffect
{
    public int poisonStacks;

    public PoisonStackStrikeEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PoisonStackStrikeEffect(EffectManager _effectManager, int _poisonStacks) :
        base(_effectManager)
    {
        poisonStacks = _poisonStacks;
        SetText();
        spriteNum = 47280;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackStrikeEffect"), poisonStacks);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackStrikeEffect"), poisonStacks);
        CornerText = poisonStacks.ToString();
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
        poisonStacks += ((PoisonStackStrikeEffect)_effect).poisonStacks;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        poisonStacks -= ((PoisonStackStrikeEffect)_effect).poisonStacks;
        SetText();
        // Nothing left removes the last stack, so the manager drops the entry.
        if (poisonStacks <= 0)
        {
            Remove();
        }
    }
}
