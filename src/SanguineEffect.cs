/*
 * Blood-pool effect whose share bloodPercent is kept as a fraction and shown as a rounded whole
 * percent in the description, short description and corner text. Combining adds the other share,
 * splitting subtracts it, and each change rebuilds the texts; the effect removes itself once its
 * share reaches zero or less.
 */
using System;
using UnityEngine;

/// <summary>
/// Lets the player drink blood pools: each heals bloodPercent of maximum health (BloodPickupHandler).
/// Shares add up, e.g. 0.25 and 0.02 give 0.27.
/// </summary>
public class SanguineEffect : AppliedEffect
{
    public float bloodPercent;

    public SanguineEffect(EffectManager _effectManager) :
        this(_effectManager, 0.25f)
    {
    }

    public SanguineEffect(EffectManager _effectManager, float _bloodPercent) :
        base(_effectManager)
    {
        bloodPercent = _bloodPercent;
        SetText();
        spriteNum = 47288;
        borderStyle = 1;
    }

    void SetText()
    {
        // Rounding keeps a sum such as 0.25 + 0.02 at 27 even if the float product lands just
        // under 27, where a cast would give 26.
        int percent = Mathf.RoundToInt(bloodPercent * 100);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), percent);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect"), percent);
        CornerText = percent.ToString();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        bloodPercent += ((SanguineEffect)_effect).bloodPercent;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        bloodPercent -= ((SanguineEffect)_effect).bloodPercent;
        SetText();
        // The test is less-or-equal so a share left a hair below zero by float subtraction still
        // removes the effect.
        if (bloodPercent <= 0f)
        {
            Remove();
        }
    }
}
