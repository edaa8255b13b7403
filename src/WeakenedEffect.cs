/// <summary>
/// Stacking weakness: each stack takes 1 from the player's base damage (PlayerObject.AdjustedBaseDamage,
/// never below 1). weakenAmount follows the stack count.
/// </summary>
public class WeakenedEffect : AppliedEffect
{
    public float weakenAmount;

    public WeakenedEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), 1);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), 1);
        spriteNum = 47276;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
        SetText();
    }

    public override void Remove()
    {
        base.Remove();
        SetText();
    }

    void SetText()
    {
        weakenAmount = effectCount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), effectCount);
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
        else
        {
            CornerText = string.Empty;
        }
    }
}
