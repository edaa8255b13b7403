using System.Linq;
using UnityEngine;
using Xunit;

// Events of the startup, kingdom, dungeon and score scenes that a job raises and the scene takes.
public class SceneEventTests
{
	[Fact]
	public void AKingdomPopupBlocksTheClicksBeneathIt()
	{
		KingdomTests.KingdomWithDungeons("RSEPopup");
		// The advisor's hands, asking for a dungeon, leave only the dungeons free.
		StartupTests.Press("Kingdom");
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
		// The lesson followed into its dungeon and home again frees the menu.
		KingdomTests.PlayStartingDungeon();
		ScoreTests.WalkOut();
		ScoreTests.Home("Continue");
		StartupTests.Press("Kingdom");
		Assert.Equal(KingdomState.Building, KingdomManager.kingdom.CurrentState);
		StartupTests.Press("Settings");
		// The menu's Map button lies beside the settings, beneath their cover.
		StartupTests.Press("Map");
		Assert.Equal(KingdomState.Building, KingdomManager.kingdom.CurrentState);
		StartupTests.Press("Close");
		StartupTests.Press("Map");
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
	}

	[Fact]
	public void TheWitchShowsAPotionsDetailsOnHover()
	{
		BuildingBase witch = KingdomTests.SpawnBuilding("RSEWitch", typeof(Witch_lvl1), 100);
		KingdomTests.PrepareRun();
		// A click on the hut's first slot opens its potions; a potion's price is written at its
		// button's corner; a right click closes the panel.
		PrepOverlayToggleButton slot = witch.BuildingButton.GetComponentInChildren<PrepOverlayToggleButton>();
		KingdomTests.ClickOn(slot);
		string[] at = GameHost.ScreenLines().First(_line => _line.StartsWith("10 @ ")).Substring(5).Split(',');
		GameHost.Click(float.Parse(at[0]) + 5f, float.Parse(at[1]) + 5f, 0);
		GameHost.Click(700f, 300f, 1);
		Engine.RunFrames(10);
		Assert.False(StartupTests.Shows("Restores health."));
		// The potion taken shows on the hut, in its first slot.
		Vector3 centre = Camera.main.WorldToScreenPoint(slot.transform.position + new Vector3(slot.Width / 2f, slot.Height / 2f, 0f));
		GameHost.Execute("move " + centre.x + " " + centre.y);
		Engine.RunFrames(5);
		Assert.True(StartupTests.Shows("Health | Potion"));
		Assert.True(StartupTests.Shows("Restores health."));
		GameHost.Execute("move 700 300");
		Engine.RunFrames(5);
		Assert.False(StartupTests.Shows("Restores health."));
	}

	static int Record(string _key)
	{
		int value;
		return InfoCarrier.GetInfoCarrier().StatsList.TryGetValue(_key, out value) ? value : 0;
	}

	[Fact]
	public void TheRunRecordsTheBadgesLostTheHealthRegainedAndTheTilesWasted()
	{
		DungeonTests.NewRun("RSERecords");
		string dungeon = typeof(TutorialDungeonLiveFire).ToString();
		Assert.Equal(0, Record("PlayerHealth|" + dungeon));
		// No vicious token was taken: its badge is lost from the start.
		Assert.Equal(1, Record("AccoladeRemoved|ViciousAccolade"));
		Assert.False(InfoCarrier.GetInfoCarrier().StatsList.ContainsKey("TileWaste|" + dungeon));
		// The tutorial's fights, the steps that reveal tiles and heal, then the boss.
		DungeonTests.WinLiveFire();
		Assert.True(Record("PlayerHealth|" + dungeon) > 0);
		Assert.True(InfoCarrier.GetInfoCarrier().StatsList.ContainsKey("TileWaste|" + dungeon));
	}

	[Fact]
	public void TheClassicTutorialsPeacefulBanditAsksToBeLookedAtFirst()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.BasicTutorial("RSEBandit", 1);
		// Along the corridor past the goblin, down to the bandits' row; three bandits stand before
		// the peaceful one.
		DungeonTests.Walk(4, 10, 5, 10, 6, 10, 7, 10, 8, 10, 8, 10, 8, 10, 8, 10, 9, 10, 10, 10, 11, 10, 12, 10, 13, 10, 13, 9, 13, 8, 13, 7, 13, 6, 13, 5, 13, 4);
		DungeonTests.Walk(12, 4, 11, 4, 10, 4);
		Assert.False(GameManager.gridManager.CurrentGrid.IsEnemy(10, 4));
		Assert.False(StartupTests.Shows("Tap a monster to see its stats."));
		DungeonTests.Tile(9, 4);
		Assert.True(StartupTests.Shows("Tap a monster to see its stats."));
		Assert.True(GameManager.gridManager.CurrentGrid.GetEnemy(9, 4).IsAlive);
	}
}
