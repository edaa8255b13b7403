using UnityEngine;

/// <summary>
/// A stackable bead that gives 1 point of magic resistance while held. Enchant adds more stats and
/// switches the bead's text and sprite, and the enchanted flag lets removal undo those extra stats
/// as well as the base resistance.
/// </summary>
public class PrayerBeadItem : InventoryItem {
	private bool enchanted;

	/// <summary>
	/// Each axis gets -1/30, 0 or 1/30, because the integer Random.Range excludes its upper bound
	/// of 2.
	/// </summary>
	private Vector3 randomPositionOffset;

	public PrayerBeadItem()
		: base(0, -1, TextManager.getTextManager().GetText("InvItemName_PrayerBead"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Stackable)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead");
		SetAllSpriteNumbers(25604);
		hueShift = UnityEngine.Random.Range(-0.05f, 0.05f);
		randomPositionOffset = default(Vector3);
		randomPositionOffset.x = (float)UnityEngine.Random.Range(-1, 2) / 30f;
		randomPositionOffset.y = (float)UnityEngine.Random.Range(-1, 2) / 30f;
	}

	public void Enchant()
	{
		// Enchant adds 1 to HealthMax, 1 to the bonus damage percentage and a second 1-point
		// resistance instance, all on GameManager.player.
		GameManager.player.HealthMax = GameManager.player.HealthMax + 1;
		GameManager.player.BonusDamagePercentage++;
		MagicResistEffect effect = new MagicResistEffect(GameManager.player.Effects, 1f, GameManager.player.MaxResistance);
		GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect);
		description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead_Enchanted");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead_Enchanted");
		SetAllSpriteNumbers(25605);
		enchanted = true;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect);
		// Only an enchanted bead removes the second resistance instance and lowers HealthMax and
		// bonus damage by 1.
		if (enchanted)
		{
			GameManager.player.HealthMax = GameManager.player.HealthMax - 1;
			GameManager.player.BonusDamagePercentage--;
			effect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
			_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect);
		}
		base.RemovedFromInventory(_player);
	}
}
