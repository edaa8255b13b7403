/// <summary>
/// PlayerObject.CalcManaCost pulls costs toward 5 while it is present.
/// </summary>
public class MysticBalanceEffect : AppliedEffect
{
    public MysticBalanceEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MysticBalanceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MysticBalanceEffect");
        spriteNum = 47264;
        borderStyle = 1;
    }
}
