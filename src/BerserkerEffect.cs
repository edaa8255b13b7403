using System;

/// <summary>
/// Berserk below a share of maximum health: once health drops to berserkPercentage of the maximum,
/// the damage boost triggers (EnemyBase / PlayerObject queue the berserk trigger).
/// </summary>
public class BerserkerEffect : AppliedEffect
{
    public float berserkPercentage;

    public BerserkerEffect(EffectManager _effectManager) :
        this(_effectManager, 0.5f)
    {
    }

    public BerserkerEffect(EffectManager _effectManager, float _berserkPercentage) :
        base(_effectManager)
    {
        berserkPercentage = _berserkPercentage;
        // Shown as a whole percent, e.g. 0.5 reads 50.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Math.Round(berserkPercentage * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect");
        spriteNum = 47281;
        borderStyle = 1;
    }
}
