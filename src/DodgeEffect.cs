/*
 * Tracks a dodge chance with two numbers: dodgeStack, the uncapped sum of every stacked dodge
 * source, and dodgePercentage, that sum capped at 100 for display. Combining adds another
 * DodgeEffect's stack and splitting subtracts it. Both then recompute the capped value and refresh
 * the description, the short description and the corner text.
 */
using System;


public class DodgeEffect : AppliedEffect
{
    public int dodgePercentage;

    /// <summary>
    /// The raw total is kept apart from the cap so that splitting off a source restores the right
    /// value. Stacking 80 and 50 gives 130 and displays 100; removing the 50 gives back 80, not 50.
    /// </summary>
    public int dodgeStack;

    public DodgeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        dodgePercentage = 10;
        dodgeStack = 10;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_DodgeEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect_codex");
        spriteNum = 47118;
		borderStyle = 1;
    }

    public DodgeEffect(EffectManager _effectManager, int _dodgePercentage) :
        base(_effectManager)
    {
        dodgeStack = _dodgePercentage;
        // An argument above 100 keeps its full amount in dodgeStack but displays as 100.
        dodgePercentage = Math.Min(_dodgePercentage, 100);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
        spriteNum = 47118;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
        CornerText = dodgePercentage.ToString();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        dodgeStack += ((DodgeEffect)_effect).dodgeStack;
        dodgePercentage = Math.Min(dodgeStack, 100);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
        CornerText = dodgePercentage.ToString();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        dodgeStack -= ((DodgeEffect)_effect).dodgeStack;
        dodgePercentage = Math.Min(dodgeStack, 100);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"), dodgePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"), dodgePercentage);
        CornerText = dodgePercentage.ToString();

        // Once the sum reaches zero or below, the effect calls its own Remove. For example, 30
        // minus 30 leaves 0.
        if (dodgePercentage <= 0)
        {
            Remove();
        }
    }

}
