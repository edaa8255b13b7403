using System;

/// <summary>
/// Base of the magic and physical resistances. resistStack keeps the uncapped total so that
/// splits subtract correctly; resistancePercentage is the value in use, capped at resistCap (the
/// owner's maximum resistance).
/// </summary>
public class ResistEffect : AppliedEffect
{
    public int resistancePercentage;

    public float resistStack;

    public int resistCap;

    protected string textName;

    public ResistEffect(EffectManager _effectManager, string _textName, int _spriteNum, float _resistance, int _resistCap) :
        base(_effectManager)
    {
        textName = _textName;
        resistStack = _resistance;
        resistCap = _resistCap;
        SetResistance();
        spriteNum = _spriteNum;
        borderStyle = 1;
    }

    // For example, stacks of 50 and 30 with a cap of 65 give 65; splitting the 30 back out gives 50.
    void SetResistance()
    {
        resistancePercentage = Math.Min((int)resistStack, resistCap);
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_" + textName), resistancePercentage);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_" + textName), resistancePercentage);
        CornerText = resistancePercentage.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetResistance();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        ResistEffect other = (ResistEffect)_effect;
        resistStack += other.resistStack;
        // The higher cap of the two holds, so a later, larger maximum is not lost.
        resistCap = Math.Max(resistCap, other.resistCap);
        SetResistance();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        resistStack -= ((ResistEffect)_effect).resistStack;
        SetResistance();
        if (resistStack <= 0)
        {
            Remove();
        }
    }
}
