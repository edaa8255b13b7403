/// <summary>
/// Marks an undead enemy.
/// </summary>
public class UndeadEffect : AppliedEffect
{
    public UndeadEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_UndeadEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_UndeadEffect");
        spriteNum = 47271;
        borderStyle = 1;
    }
}
