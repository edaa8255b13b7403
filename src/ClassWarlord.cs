/// <summary>
/// Starts with the death protection glyph, which only a warlord may use below half health.
/// </summary>
public class ClassWarlord : PlayerClass
{
    public ClassWarlord()
    {
        name = TextManager.getTextManager().GetText("ClassName_Warlord");
        description = TextManager.getTextManager().GetText("ClassDesc_Warlord");
        spriteNumber = 4100;
        portraitName = "Warlord";
        nonFloorGlyph = typeof(DeathProtectionGlyph);
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(WarlordCourageousEffect));
        _player.Effects.AddEffect(typeof(WarlordDefiantEffect));
        _player.Effects.AddEffect(typeof(WarlordDeterminedEffect));
        // The class glyph is carried from the start and kept out of the floor glyphs.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new DeathProtectionGlyph()));
    }
}
