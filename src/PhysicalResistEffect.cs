using System;

/// <summary>
/// Physical resistance. resistStack keeps the uncapped total so that splits subtract correctly;
/// resistancePercentage is the value in use, capped at resistCap (the owner's maximum resistance).
/// </summary>
public class PhysicalResistEffect : AppliedEffect
{
    public int resistancePercentage;

    public float resistStack;

    public int resistCap;

    public PhysicalResistEffect(EffectManager _effectManager) :
        this(_effectManager, 50f, 100)
    {
    }

    public PhysicalResistEffect(EffectManager _effectManager, float _resistance, int _resistCap) :
        base(_effectManager)
    {
        resistStack = _resistance;
        resistCap = _resistCap;
        SetResistance();
        spriteNum = 47284;
        borderStyle = 1;
    }

    // For example, stacks of 50 and 30 with a cap of 65 give 65; splitting the 30 back out gives 50.
    void SetResistance()
    {
        resistancePercentage = Math.Min((int)resistStack, resistCap);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetResistance();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        PhysicalResistEffect other = (PhysicalResistEffect)_effect;
        resistStack += other.resistStack;
        // The higher cap of the two holds, so a later, larger maximum is not lost.
        resistCap = Math.Max(resistCap, other.resistCap);
        SetResistance();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        resistStack -= ((PhysicalResistEffect)_effect).resistStack;
        SetResistance();
        if (resistStack <= 0)
        {
            Remove();
        }
    }
}
