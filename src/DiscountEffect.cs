/*
 * Holds a percentage discount whose localized texts are formatted with the current percentage.
 * Repeated discounts merge by adding their percentages. The parameterless constructor defaults to
 * 10 percent and hides the effect from the codex; the other constructor takes any value and does
 * not touch showCodex.
 */
using System;


public class DiscountEffect : AppliedEffect
{
    /// <summary>
    /// Value substituted into both text templates each time they are rebuilt.
    /// </summary>
    public int discountPercentage;

    public DiscountEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        discountPercentage = 10;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
        spriteNum = 47117;
		borderStyle = 1;
    }

    public DiscountEffect(EffectManager _effectManager, int _discountPercentage) :
        base(_effectManager)
    {
        discountPercentage = _discountPercentage;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
        spriteNum = 47117;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // Stacks by summing with no upper bound: 10 combined with 15 gives 25, and both texts are
        // then re-formatted with that total.
        discountPercentage += ((DiscountEffect)_effect).discountPercentage;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"), discountPercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"), discountPercentage);
    }

}
