/// <summary>
/// Starts with the thief's first strike glyph.
/// </summary>
public class ClassThief : PlayerClass
{
    public ClassThief()
    {
        name = TextManager.getTextManager().GetText("ClassName_Thief");
        description = TextManager.getTextManager().GetText("ClassDesc_Thief");
        spriteNumber = 4104;
        portraitName = "Thief";
        nonFloorGlyph = typeof(ThiefFirstStrikeGlyph);
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(ThiefHoarderEffect));
        _player.Effects.AddEffect(typeof(ThiefStabberEffect));
        _player.Effects.AddEffect(typeof(ThiefSurvivorEffect));
        // The class glyph is carried from the start and kept out of the floor glyphs.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new ThiefFirstStrikeGlyph()));
    }
}
