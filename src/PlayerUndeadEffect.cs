/// <summary>
/// Checked by GodHandler and ScoreHandler.
/// </summary>
public class PlayerUndeadEffect : AppliedEffect
{
    public PlayerUndeadEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PlayerUndeadEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlayerUndeadEffect");
        spriteNum = 47267;
        borderStyle = 1;
    }
}
