/// <summary>
/// Piety log line for smashing an altar: the piety it brought in with the god worshipped, e.g. 30
/// for the first smash, then 20 and 10 (GodHandler).
/// </summary>
public class DesecratePietyEffect : PietyEffectBase
{
    public int piety;

    public DesecratePietyEffect(int _piety)
        : base((int)SpriteNumberBase.NEW_GOD_BOON_SHEET + 16)
    {
        piety = _piety;
        Message = string.Format(TextManager.getTextManager().GetText("PietyMessage_Desecrate"), _piety);
    }
}
