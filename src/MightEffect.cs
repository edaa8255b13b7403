/// <summary>
/// Might: the player's next melee strike deals mightBonus percent more damage. Each stack adds the
/// bonus to the player's BonusDamagePercentage and takes it back when removed; MightHandler
/// removes every stack after the next melee strike lands.
/// </summary>
public class MightEffect : AppliedEffect
{
    public int mightBonus = 30;

    public MightEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MightEffect"), mightBonus);
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MightEffect");
        spriteNum = 47285;
        borderStyle = 1;
    }

    bool OnPlayer
    {
        get { return GameManager.player != null && effectManager == GameManager.player.Effects; }
    }

    public override void Apply()
    {
        base.Apply();
        if (OnPlayer)
        {
            GameManager.player.BonusDamagePercentage += mightBonus;
            // One handler serves every stack.
            if (EventManager.GetHandlerByType(typeof(MightHandler)) == null)
            {
                EventManager.AddHandler(new MightHandler());
            }
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MightEffect"), mightBonus * effectCount);
        CornerText = effectCount > 1 ? effectCount.ToString() : string.Empty;
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        Apply();
    }

    public override void Remove()
    {
        base.Remove();
        if (OnPlayer)
        {
            GameManager.player.BonusDamagePercentage -= mightBonus;
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MightEffect"), mightBonus * effectCount);
        CornerText = effectCount > 1 ? effectCount.ToString() : string.Empty;
    }
}
