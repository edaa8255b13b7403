/// <summary>
/// A glyph tied to DeathProtectionEffect. CanUseNow refuses use while the owner already has that
/// effect, and, for any class other than ClassWarlord, while health is below half the maximum.
/// </summary>
public class DeathProtectionGlyph : GlyphItem {
	public DeathProtectionGlyph()
		: base(0, 100, 10, typeof(LoadDeathProtectionGlyphEvent), TextManager.getTextManager().GetText("InvItemName_DeathProtectionGlyph"), "G_KillProtect")
	{
		spendManaImmediately = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_DeathProtectionGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_DeathProtectionGlyph");
		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_DeathProtectionGlyph");
		spriteNumber = 1033;
		AddedEffects.AddEffect(typeof(DeathProtectionEffect));
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public override bool CanUseNow()
	{
		bool canUse = base.CanUseNow();
		if (owner == null)
		{
			return false;
		}
		if (Owner.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			canUse = false;
		}
		// Half is integer division, so with HealthMax 15 the bar is 7: health 6 is refused and
		// health 7 is allowed.
		if (Owner.Class.GetType() != typeof(ClassWarlord) && Owner.Health < Owner.HealthMax / 2)
		{
			canUse = false;
		}
		return canUse;
	}
}
