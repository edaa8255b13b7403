/*
 * Shows a stacking protection whose short description is a localized template formatted with a
 * count. The constructor formats the template with 1. Apply and Remove reformat it with
 * effectCount after the base class runs. They show the count in the corner only above one stack
 * and clear it otherwise.
 */
using System;
using System.Collections.Generic;


public class GodProtectionEffect : AppliedEffect
{

    public GodProtectionEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"), 1);
        spriteNum = 47122;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
        // With three stacks the template receives 3 and CornerText reads "3"; at one stack the
        // corner stays blank.
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"), effectCount);
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
        else
        {
            CornerText = String.Empty;
        }
    }

    public override void Remove()
    {
        base.Remove();

        Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"), effectCount);
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
        else
        {
            CornerText = String.Empty;
        }
    }

}
