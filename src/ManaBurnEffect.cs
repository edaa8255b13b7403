/// <summary>
/// Stacking mana burn on the player; PlayerManaRegenHandler gives no mana while it is present.
/// </summary>
public class ManaBurnEffect : AppliedEffect
{
    public ManaBurnEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ManaBurnEffect"), 1);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_ManaBurnEffect"), 1);
        spriteNum = 47274;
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
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ManaBurnEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_ManaBurnEffect"), effectCount);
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
