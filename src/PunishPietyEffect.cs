/// <summary>
/// Piety log line for a god's punishment; the icon is the punishing god's own (GodBase passes
/// its punishment sprite).
/// </summary>
public class PunishPietyEffect : PietyEffectBase
{
    public PunishPietyEffect(int _spriteNum)
        : base(_spriteNum)
    {
        Message = TextManager.getTextManager().GetText("PietyMessage_Punish");
    }
}
