using System;

/// <summary>
/// Magic resistance. resistStack keeps the uncapped total so that splits subtract correctly;
/// resistancePercentage is the value in use, capped at resistCap (the owner's maximum resistance).
/// </summary>
public class MagicResistEffect : AppliedEffect
{
    public int resistancePercentage;

    public float resistStack;

    public int resistCap;

    public MagicResistEffect(EffectManager _effectManager) :
        this(_effectManager, 50f, 100)
    {
    }

    public MagicResistEffect(EffectManager _effectManager, float _resistance, int _resistCap) :
        base(_effectManager)
    {
        resistStack = _resistance;
        resistCap = _resistCap;
        SetResistance();
        spriteNum = 47283;
        borderStyle = 1;
    }

    // For example, stacks of 50 and 30 with a cap of 65 give 65; splitting the 30 back out gives 50.
    void SetResistance()
    {
        resistancePercentage = Math.Min((int)resistStack, resistCap);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetResistance();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        MagicResistEffect other = (MagicResistEffect)_effect;
        resistStack += other.resistStack;
        // The higher cap of the two holds, so a later, larger maximum is not lost.
        resistCap = Math.Max(resistCap, other.resistCap);
        SetResistance();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        resistStack -= ((MagicResistEffect)_effect).resistStack;
        SetResistance();
        if (resistStack <= 0)
        {
            Remove();
        }
    }
}
