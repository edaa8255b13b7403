using System.Linq;
using UnityEngine;
using Xunit;

// The rules the kingdom jobs rest on: lockers, the tutorial a saved kingdom keeps, the saves.
public class KingdomRuleTests
{
	static void Raise(GameEvent _event)
	{
		KingdomTests.Raise(_event);
	}

	static T Building<T>() where T : BuildingBase
	{
		return (T)KingdomManager.kingdom.Buildings.FirstOrDefault(_b => _b.GetType() == typeof(T));
	}

	[Fact]
	public void ALockerCostsHalfTheItemsValue()
	{
		KingdomTests.KingdomAfterTutorial("RKRLock");
		// Lockers open with the guild's second level.
		Raise(new SetKingdomGoldEvent(150));
		Raise(new UIBuildingUpgradeEvent(ShowPanel(Building<AdventurersGuild_lvl0>())));
		// Panels wait for the building's animation.
		Engine.RunFrames(200);
		Raise(new SetKingdomGoldEvent(1000));
		Raise(new AllowBuildingUpgradeEvent(typeof(AdventurersGuild_lvl1)));
		Raise(new UIBuildingUpgradeEvent(ShowPanel(Building<AdventurersGuild_lvl1>())));
		Engine.RunFrames(200);
		AdventurersGuild_lvl2 guild = Building<AdventurersGuild_lvl2>();
		ShowPanel(guild);
		Raise(new SetKingdomGoldEvent(500));
		int locker = guild.Slots.FindIndex(_s => _s is LockerSlot);
		Assert.True(locker >= 0);
		InventoryItem item = new HealthPotionItem();
		Raise(new DragLockerableItemEvent(item, PrepOverlayButton.CreateNew(PrepType.Prep)));
		Raise(new RealeaseOnLockerEvent(locker, guild.BuildingPanel, null));
		Assert.Equal(500 - item.Value / 2, KingdomManager.kingdom.Gold);
		Assert.IsType<HealthPotionItem>(guild.Slots[locker].Item);
	}

	// Opens the building's panel (the building button toggles it), unless the advisor opened it.
	static BuildingBase ShowPanel(BuildingBase _building)
	{
		if (_building.BuildingPanel == null || !_building.BuildingPanel.Visible)
			Raise(new UIShowBuildingPanelEvent(_building));
		return _building;
	}

	[Fact]
	public void ASavedKingdomKeepsTheTutorialItWasMadeWith()
	{
		// A first profile (the basic tutorial's), then one that won the live-fire tutorial.
		KingdomTests.FirstProfile("RKRFirst");
		KingdomTests.KingdomAfterTutorial("RKRTut");
		// The first profile played, then the other: each keeps its own tutorial.
		KingdomTests.PlayProfile("RKRFirst");
		Assert.True(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		KingdomTests.PlayProfile("RKRTut");
		Assert.False(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		Assert.Null(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)));
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
	}

	[Fact]
	public void HexThatIsNotHexGivesNull()
	{
		Assert.Equal(new byte[] { 0x0A, 0x1B }, MyBitConverter.HexStringToBytes("0A1b"));
		Assert.Null(MyBitConverter.HexStringToBytes("0A1"));
		Assert.Null(MyBitConverter.HexStringToBytes("0G"));
		Assert.Null(MyBitConverter.HexStringToBytes(null));
	}
}
