/// <summary>
/// Checked by the combat code when the enemy is hit by a spell.
/// </summary>
public class MagicRetaliationEffect : AppliedEffect
{
    public MagicRetaliationEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MagicRetaliationEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicRetaliationEffect");
        spriteNum = 47262;
        borderStyle = 1;
    }
}
