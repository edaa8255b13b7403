using System.Linq;
using UnityEngine;
using Xunit;

// The dungeon's buttons and the radio groups, from a new profile and what the player presses.
public class DungeonButtonTests
{
	[Fact]
	public void ReadingASignpostShowsItsText()
	{
		DungeonTests.NewRun("RBSign");
		DungeonTests.Enter(new TutorialDungeon03());
		DungeonTests.Walk(2, 8, 1, 8);
		Assert.False(GameHost.ScreenLines().Any(_line => _line.StartsWith("Glyphs are spells")));
		StartupTests.Press("Read");
		Assert.True(GameHost.ScreenLines().Any(_line => _line.StartsWith("Glyphs are spells")), string.Join("\n", GameHost.ScreenLines()));
	}

	// One race stands at the start, so the radio group is shown by the dungeons on the map.
	[Fact]
	public void ChoosingADungeonSwitchesTheOtherDungeonOff()
	{
		KingdomTests.KingdomWithDungeons("RBRadio");
		ToggleButton first = (ToggleButton)KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon03)).BuildingButton;
		ToggleButton second = (ToggleButton)KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01)).BuildingButton;
		KingdomTests.ClickOn(first);
		Assert.True(first.ToggledOn);
		KingdomTests.ClickOn(second);
		Assert.True(second.ToggledOn);
		Assert.False(first.ToggledOn);
	}

	[Fact]
	public void CompareInAShopListsWhatThePlayerCarriesOfItsKind()
	{
		DungeonTests.NewRun("RBCompare");
		DungeonTests.Enter(new TutorialDungeon04());
		DungeonTests.Walk(2, 3, 3, 3, 4, 3, 5, 3);
		EventManager.AddEvent(new ShopSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(4, 3), typeof(ShieldItem)));
		DungeonTests.Tile(4, 3);
		StartupTests.Press("Compare");
		Assert.True(StartupTests.Shows("You carry: | Sword: A plain sword."), string.Join("\n", GameHost.ScreenLines()));
	}
}
