/// <summary>
/// Stacking poison on the player; PlayerHealthRegenHandler heals nothing while it is present.
/// </summary>
public class PoisonPlayerEffect : AppliedEffect
{
    public PoisonPlayerEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonPlayerEffect"), 1);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonPlayerEffect"), 1);
        spriteNum = 47275;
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
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonPlayerEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonPlayerEffect"), effectCount);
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
