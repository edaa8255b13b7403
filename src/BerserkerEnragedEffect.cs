using System;

/// <summary>
/// The berserk state itself: carries the same percentage so that healing above it ends the rage
/// (EnemyBase.AddHealth, PlayerObject.AddHealth).
/// </summary>
public class BerserkerEnragedEffect : AppliedEffect
{
    public float berserkPercentage;

    public BerserkerEnragedEffect(EffectManager _effectManager) :
        this(_effectManager, 0.5f)
    {
    }

    public BerserkerEnragedEffect(EffectManager _effectManager, float _berserkPercentage) :
        base(_effectManager)
    {
        berserkPercentage = _berserkPercentage;
        // Shown as a whole percent, e.g. 0.5 reads 50.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEnragedEffect"), (int)Math.Round(berserkPercentage * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEnragedEffect");
        spriteNum = 47282;
        borderStyle = 1;
    }
}
