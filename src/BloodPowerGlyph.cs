/// <summary>
/// A glyph whose use has a health price. CalcHealthCost sets the price from the owner's level and
/// one effect, and CanUseNow refuses use when paying it would leave the owner with no health.
/// </summary>
public class BloodPowerGlyph : GlyphItem {
	public BloodPowerGlyph()
		: base(0, 100, 0, typeof(LoadBloodPowerGlyphEvent), TextManager.getTextManager().GetText("InvItemName_BloodPowerGlyph"), "G_Blood")
	{
		spendManaImmediately = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodPowerGlyph");
		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_BloodPowerGlyph");
		spriteNumber = 1032;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public int CalcHealthCost(PlayerObject _player)
	{
		// The cost is three per level, plus 4 while SorcererEssenseTransitEffect is active, so
		// level 5 gives 15, or 19 with the effect.
		int healthCost = _player.Level * 3;
		if (_player.Effects.CheckEffect(typeof(SorcererEssenseTransitEffect)))
		{
			healthCost += 4;
		}
		return healthCost;
	}

	public override bool CanUseNow()
	{
		bool canUse = base.CanUseNow();
		if (owner == null)
		{
			return false;
		}
		// Health must be strictly above the cost: at a cost of 15, health 15 is refused and health
		// 16 is allowed.
		if (CalcHealthCost(Owner) >= Owner.Health)
		{
			canUse = false;
		}
		return canUse;
	}
}
