/// <summary>
/// Starts with the blood power glyph (its cost reads SorcererEssenseTransitEffect) and +2 maximum mana.
/// </summary>
public class ClassSorcerer : PlayerClass
{
    public ClassSorcerer()
    {
        name = TextManager.getTextManager().GetText("ClassName_Sorcerer");
        description = TextManager.getTextManager().GetText("ClassDesc_Sorcerer");
        spriteNumber = 4099;
        portraitName = "Sorcerer";
        nonFloorGlyph = typeof(BloodPowerGlyph);
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.ManaMax += 2;
        _player.Mana += 2;
        _player.Effects.AddEffect(typeof(SorcererArcaneKnowledgeEffect));
        _player.Effects.AddEffect(typeof(SorcererEssenseTransitEffect));
        _player.Effects.AddEffect(typeof(SorcererManaShieldEffect));
        // The class glyph is carried from the start and kept out of the floor glyphs.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new BloodPowerGlyph()));
    }
}
