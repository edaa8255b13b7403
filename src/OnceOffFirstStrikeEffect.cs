/// <summary>
/// Display of the one-off first strike; OnceOffFirstStrikeHandler does the work.
/// </summary>
public class OnceOffFirstStrikeEffect : AppliedEffect
{
    public OnceOffFirstStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_OnceOffFirstStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_OnceOffFirstStrikeEffect");
        spriteNum = 47266;
        borderStyle = 1;
    }
}
