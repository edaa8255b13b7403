/// <summary>
/// Starts with the heal glyph and +3 maximum health.
/// </summary>
public class ClassPriest : PlayerClass
{
    public ClassPriest()
    {
        name = TextManager.getTextManager().GetText("ClassName_Priest");
        description = TextManager.getTextManager().GetText("ClassDesc_Priest");
        spriteNumber = 4101;
        portraitName = "Priest";
        nonFloorGlyph = typeof(HealGlyph);
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.HealthMax += 3;
        _player.Health += 3;
        _player.Effects.AddEffect(typeof(PriestGoodDrinkEffect));
        _player.Effects.AddEffect(typeof(PriestGoodGollyEffect));
        _player.Effects.AddEffect(typeof(PriestGoodHealthEffect));
        // The class glyph is carried from the start and kept out of the floor glyphs.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new HealGlyph()));
    }
}
