/// <summary>
/// Starts with a fireball glyph and +3 maximum mana; the wizard's perks are shown as effects.
/// </summary>
public class ClassWizard : PlayerClass
{
    public ClassWizard()
    {
        name = TextManager.getTextManager().GetText("ClassName_Wizard");
        description = TextManager.getTextManager().GetText("ClassDesc_Wizard");
        spriteNumber = 4098;
        portraitName = "Wizard";
        nonFloorGlyph = typeof(FireballGlyph);
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.ManaMax += 3;
        _player.Mana += 3;
        _player.Effects.AddEffect(typeof(WizardMagicAffinityEffect));
        _player.Effects.AddEffect(typeof(WizardMagicAttunementEffect));
        _player.Effects.AddEffect(typeof(WizardMagicSenseEffect));
        // The class glyph is carried from the start and kept out of the floor glyphs.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new FireballGlyph()));
    }
}
