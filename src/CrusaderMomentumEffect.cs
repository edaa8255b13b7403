using System;

/// <summary>
/// The crusader's momentum: one point for each melee strike, lost when the crusader is hurt
/// (ClassCrusaderHandler). It adds momentum percent to melee damage (ClassCrusader), and the gold
/// crusader boss only yields to 15 or more.
/// </summary>
public class CrusaderMomentumEffect : AppliedEffect
{
    public int momentum;

    public CrusaderMomentumEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        momentum = 0;
        SetText();
        spriteNum = 47291;
        borderStyle = 1;
    }

    public int Momentum
    {
        get { return momentum; }
        set
        {
            momentum = Math.Max(0, value);
            SetText();
        }
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_CrusaderMomentumEffect"), momentum);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_CrusaderMomentumEffect"), momentum);
        CornerText = momentum.ToString();
    }
}
