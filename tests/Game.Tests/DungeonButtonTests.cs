using System.Linq;
using UnityEngine;
using Xunit;

// The dungeon's buttons and the radio groups, from a new profile and what the player presses.
public class DungeonButtonTests
{
	[Fact]
	public void ReadingASignpostShowsItsText()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.BasicTutorial("RBSign", 3);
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

	// The live-fire tutorial's glyph carried from 3, 10; no shop stands in a dungeon reached without a
	// market, so one is placed where the hero stood before.
	[Fact]
	public void CompareInAShopListsWhatThePlayerCarriesOfItsKind()
	{
		DungeonTests.NewRun("RBCompare");
		DungeonTests.WalkRoute(0, 51);
		EventManager.AddEvent(new ShopSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 9), typeof(FirstStrikeGlyph)));
		DungeonTests.Tile(2, 9);
		StartupTests.Press("Compare");
		Assert.True(StartupTests.Shows("You carry: | Fireball: Burns an enemy with | magic."), string.Join("\n", GameHost.ScreenLines()));
	}

	[Fact]
	public void WithTheRadialMenuEnabledAPressOnAnEnemyOpensTheRingWhoseSliceAttacks()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.FirstProfile("RBRadial");
		StartupTests.Press("Settings");
		StartupTests.Press("Enabled");
		StartupTests.Press("Close");
		KingdomTests.ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)).BuildingButton);
		Engine.RunFrames(30);
		DungeonTests.Walk(4, 10, 5, 10, 6, 10, 7, 10);
		EnemyBase goblin = GameManager.gridManager.CurrentGrid.GetEnemy(8, 10);
		int health = goblin.Health;
		while (StartupTests.Shows("Tap to continue"))
		{
			StartupTests.Press("Tap to continue");
		}
		Vector3 centre = Camera.main.WorldToScreenPoint(GameManager.gridManager.CurrentGrid.transform.position + new Vector3(8.5f, 10.5f, 0f));
		Vector3 slice = Camera.main.WorldToScreenPoint(GameManager.gridManager.CurrentGrid.transform.position + new Vector3(8.5f, 12.9f, 0f));
		Input.SetMousePosition(centre.x, centre.y);
		Engine.RunFrame();
		Input.SetMouseButton(0, true);
		Engine.RunFrames(2);
		Assert.True(RadialSelectionPanel.Instance.IsOpen);
		Assert.Equal(health, goblin.Health);
		Input.SetMousePosition(slice.x, slice.y);
		Engine.RunFrames(2);
		Input.SetMouseButton(0, false);
		Engine.RunFrames(10);
		Assert.False(RadialSelectionPanel.Instance.IsOpen);
		Assert.True(goblin.Health < health);
	}

	// The basic tutorial's first level played to the goat, the radial menu enabled in the kingdom's
	// settings (its ring would stop that level's clicks on enemies), then the second level. No
	// dungeon a short play reaches lays a wall-blast glyph at a fixed place (they draw their glyphs
	// at random), so one is placed beside the start and walked onto; it is the ring's only slice.
	[Fact]
	public void TheRingOnAWallCastsTheWallBlastGlyphFromItsSlice()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.FirstProfile("RBWallBlast");
		KingdomTests.ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)).BuildingButton);
		Engine.RunFrames(30);
		KingdomTests.FirstTutorialToTheGoat();
		DungeonTests.Walk(17, 16, 16, 16, 15, 16, 14, 16, 13, 16, 13, 16);
		StartupTests.Press("Continue");
		Engine.RunFrames(60);
		StartupTests.Press("Continue");
		StartupTests.Press("Settings");
		StartupTests.Press("Enabled");
		StartupTests.Press("Close");
		KingdomTests.ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon02)).BuildingButton);
		Engine.RunFrames(30);
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		EventManager.AddEvent(new ItemSpawnEvent(grid, new GridPos(3, 7), new WallBlastGlyph()));
		DungeonTests.Tile(3, 7);
		Assert.True(DungeonTests.Player.Inventory.HasItemType(typeof(WallBlastGlyph)));
		Assert.True(grid.IsRevealed(4, 8) && grid.IsWall(4, 8));
		int mana = DungeonTests.Player.Mana;
		Vector3 wall = Camera.main.WorldToScreenPoint(grid.transform.position + new Vector3(4.5f, 8.5f, 0f));
		Vector3 slice = Camera.main.WorldToScreenPoint(grid.transform.position + new Vector3(4.5f, 10.9f, 0f));
		Input.SetMousePosition(wall.x, wall.y);
		Engine.RunFrame();
		Input.SetMouseButton(0, true);
		Engine.RunFrames(2);
		Assert.True(RadialSelectionPanel.Instance.IsOpen);
		Input.SetMousePosition(slice.x, slice.y);
		Engine.RunFrames(2);
		Input.SetMouseButton(0, false);
		Engine.RunFrames(10);
		Assert.False(grid.IsWall(4, 8));
		Assert.Equal(mana - 4, DungeonTests.Player.Mana);
	}

	[Fact]
	public void AfterWorshipAtAnAltarTheGodMenuAndThePietyLogOpen()
	{
		DungeonTests.NewRun("RBGod");
		EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(9, 10), typeof(GodTaurog)));
		DungeonTests.Tile(9, 10);
		StartupTests.Press("Worship");
		DungeonTests.PressButton("Worship");
		StartupTests.Press("Worship");
		Assert.True(StartupTests.Shows("Taurog's Blade"));
		Assert.Equal(1, GameHost.ScreenLines().Count(_line => _line.StartsWith("Piety @")));
		StartupTests.Press("Piety");
		Assert.Equal(2, GameHost.ScreenLines().Count(_line => _line.StartsWith("Piety @")));
		Assert.Equal(2, GameHost.ScreenLines().Count(_line => _line.StartsWith("Taurog @")));
	}
}
