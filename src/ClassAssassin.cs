/// <summary>
/// Always strikes first (FirstStrikeEffect).
/// </summary>
public class ClassAssassin : PlayerClass
{
    /// <summary>
    /// Text is read by key from the text manager, not stored here.
    /// </summary>
    public ClassAssassin()
    {
        name = TextManager.getTextManager().GetText("ClassName_Assassin");
        description = TextManager.getTextManager().GetText("ClassDesc_Assassin");
        spriteNumber = 4106;
        portraitName = "Assassin";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Added by type only; this class changes no stats itself.
        _player.Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
