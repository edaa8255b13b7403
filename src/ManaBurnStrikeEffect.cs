/// <summary>
/// Enemy strikes burn the player's mana; the combat code checks for it.
/// </summary>
public class ManaBurnStrikeEffect : AppliedEffect
{
    public ManaBurnStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ManaBurnStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaBurnStrikeEffect");
        spriteNum = 47263;
        borderStyle = 1;
    }
}
