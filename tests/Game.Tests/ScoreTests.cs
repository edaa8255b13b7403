using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The end of a run: leaving or winning a dungeon, the score screen and what follows it.
public class ScoreTests
{
	static readonly string TempRun = StartupTests.GameFile("GetTempInfoFile");

	// Clicks the tile next to the hero.
	static void Step(int _dx, int _dy)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 world = new Vector3(GameManager.player.GridPosX + _dx + 0.5f + grid.transform.position.x, GameManager.player.GridPosY + _dy + 0.5f + grid.transform.position.y, 0f);
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		GameHost.Click(screen.x, screen.y, 0);
		Engine.RunFrames(20);
	}

	// The tutorial won and the kingdom's first lessons done; the advisor's dungeon played.
	static void EnterStartingDungeon(string _name)
	{
		KingdomTests.KingdomWithDungeons(_name);
		KingdomTests.PlayStartingDungeon();
		Assert.Equal("GameplayScene", Application.loadedLevelName);
	}

	// The hero starts on the exit: a step off and back onto it shows the exit panel; Leave. Gives
	// the gold the hero carried out (a step may find some).
	internal static int WalkOut()
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		int x = GameManager.player.GridPosX;
		int y = GameManager.player.GridPosY;
		int dx = grid.IsClear(x - 1, y) ? -1 : 1;
		Step(dx, 0);
		Step(-dx, 0);
		Assert.Equal(x, GameManager.player.GridPosX);
		int gold = GameManager.player.Gold;
		StartupTests.Press("Leave");
		Engine.RunFrames(30);
		return gold;
	}

	// Continue, or the tutorial's way home.
	internal static void Home(string _button)
	{
		Assert.True(GameHost.Press(_button));
		Engine.RunFrames(60);
		Settle();
	}

	// The kingdom takes the run in and writes its runs one by one: waited for, so none is left in
	// the carrier for the next test's profile.
	static void Settle()
	{
		for (int i = 0; i < 30 && InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count > 0; i++)
		{
			Engine.RunFrames(10);
		}
	}

	static string SavedProfile(string _name)
	{
		string raw = File.ReadAllText(StartupTests.Saves + _name + ".sav");
		return Ionic.Zlib.DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(raw));
	}

	[Fact]
	public void LeavingShowsTheScoreAndContinueSellsTheLootAndSavesTheProfile()
	{
		EnterStartingDungeon("RSLeave");
		int before = KingdomManager.kingdom.Gold;
		int gold = WalkOut();
		Assert.Equal("ScoringScene", Application.loadedLevelName);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.True(info.ReturnedFromDungeon);
		Assert.True(info.ScoreData.survival);
		Assert.False(info.ScoreData.victory);
		Assert.Equal(gold, info.LootData.goldPocket);
		int earned = info.LootData.goldTotal;
		Assert.True(earned >= gold);
		Assert.True(StartupTests.Shows("escaped from | " + TextManager.Text("Dungeon_Start3_Name")));
		Assert.True(StartupTests.Shows("Continue"));
		Assert.True(StartupTests.Shows("Restart"));
		// The run is kept on disk until the kingdom has it.
		Assert.True(File.Exists(TempRun));
		Home("Continue");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Equal(before + earned, KingdomManager.kingdom.Gold);
		Assert.Equal((before + earned).ToString(), Regex.Match(SavedProfile("RSLeave"), "name=\"KingdomGold\" type=\"System.Int32\">(\\d+)<").Groups[1].Value);
		Assert.False(File.Exists(TempRun));
	}

	[Fact]
	public void RestartPlaysTheDungeonAgainAsANewRun()
	{
		EnterStartingDungeon("RSRestart");
		WalkOut();
		string firstRun = InfoCarrier.GetInfoCarrier().DungeonRunData.RunGuid;
		StartupTests.Press("Restart");
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(StartingDungeon03), InfoCarrier.GetInfoCarrier().Dungeon);
		WalkOut();
		Assert.Equal("ScoringScene", Application.loadedLevelName);
		Assert.False(string.IsNullOrEmpty(InfoCarrier.GetInfoCarrier().DungeonRunData.RunGuid));
		Assert.NotEqual(firstRun, InfoCarrier.GetInfoCarrier().DungeonRunData.RunGuid);
		Home("Continue");
	}

	[Fact]
	public void ShareSendsTheRunsHeadline()
	{
		EnterStartingDungeon("RSShare");
		WalkOut();
		// The share stand-in writes the message to the log.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The share button carries only an icon: it sits at 24.7, 0.5 and is 1.75 by 1 units.
		Vector3 share = Camera.main.WorldToScreenPoint(new Vector3(24.7f + 0.875f, 1f, 0f));
		GameHost.Click(share.x, share.y, 0);
		Console.SetOut(console);
		Assert.Contains("I escaped from " + TextManager.Text("Dungeon_Start3_Name") + " as a Human Fighter!", log.ToString());
		Home("Continue");
	}

	[Fact]
	public void KillingTheLastBossWinsAndCompletesTheTutorialQuest()
	{
		DungeonTests.NewRun("RSWin");
		DungeonTests.WinLiveFire();
		Assert.True(((ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler))).scoreData.victory);
		Assert.True(EventManager.GetProcessedEventsByType(typeof(DungeonVictoryEvent)).Count > 0);
		Home("Play | tutorial");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
	}
}
