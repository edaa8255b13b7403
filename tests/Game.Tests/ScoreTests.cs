using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The end of a run: leaving or winning a dungeon, the score screen and what follows it.
public class ScoreTests
{
	const string TempRun = "/sdcard/Android/data/com.SolbeNex.DesktopDungeons/Saves/tempData.tempSav";

	// A new profile: the kingdom sends its first hero straight into the live-fire tutorial.
	static void EnterTutorial(string _name)
	{
		if (Directory.Exists(StartupTests.Saves + _name))
		{
			Directory.Delete(StartupTests.Saves + _name, true);
		}
		StartupTests.CreateProfile(_name);
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(TutorialDungeonLiveFire), InfoCarrier.GetInfoCarrier().Dungeon);
	}

	static ScoreHandler Score()
	{
		return (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler));
	}

	static EnemyBase Boss()
	{
		GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				if (grid.GetEnemy(x, y) is EnemyBoss)
				{
					return grid.GetEnemy(x, y);
				}
			}
		}
		return null;
	}

	// The boss worn down to its last point of health, then struck by the hero.
	public static void KillTheBoss()
	{
		EnemyBase boss = Boss();
		boss.TakeDamage(boss.Health - 1, false);
		EventManager.AddEvent(new AttackEvent(GameManager.player, boss));
		Engine.RunFrames(30);
	}

	// What the exit panel's button raises.
	static void Exit()
	{
		EventManager.AddEvent(new DungeonExitEvent());
		Engine.RunFrames(30);
	}

	// Clicks the tile next to the hero.
	static void Step(int _dx, int _dy)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 world = new Vector3(GameManager.player.GridPosX + _dx + 0.5f + grid.transform.position.x, GameManager.player.GridPosY + _dy + 0.5f + grid.transform.position.y, 0f);
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		GameHost.Click(screen.x, screen.y, 0);
		Engine.RunFrames(20);
	}

	// The tutorial won and left for the kingdom; the guild rebuilt (its Upgrade button, which
	// brings the first bosses); a human fighter sent into the first starting dungeon.
	static void EnterStartingDungeon(string _name)
	{
		EnterTutorial(_name);
		KillTheBoss();
		Exit();
		Home("Play\ntutorial");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		BuildingBase guild = KingdomManager.kingdom.Buildings.First(_b => _b is AdventurersGuild_lvl0);
		EventManager.AddEvent(new UIShowBuildingPanelEvent(guild));
		Engine.RunFrames(10);
		EventManager.AddEvent(new UIBuildingUpgradeEvent(guild));
		Engine.RunFrames(10);
		Play(new StartingDungeon01(), TextManager.Text("Dungeon_Start1_Name"), false);
	}

	// What a dungeon's panel, the race and class choices and the Play button raise.
	static void Play(DungeonBuilderBase _dungeon, string _name, bool _puzzle)
	{
		EventManager.AddEvent(new SetDungeonEvent(_dungeon, _name, _puzzle));
		EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		EventManager.AddEvent(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		EventManager.AddEvent(new GoPlayEvent());
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(_dungeon.GetType(), InfoCarrier.GetInfoCarrier().Dungeon);
	}

	// The hero starts on the exit: a step off and back onto it shows the exit panel; Leave. Gives
	// the gold the hero carried out (a step may find some).
	static int WalkOut()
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
	static void Home(string _button)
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
	public void LeavingADungeonShowsTheScoreScreen()
	{
		EnterStartingDungeon("RSLeave");
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 40));
		GameManager.player.TakeNonLethalDamage(-3);
		Engine.RunFrames(5);
		int gold = WalkOut();
		Assert.Equal("ScoringScene", Application.loadedLevelName);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.True(info.ReturnedFromDungeon);
		Assert.True(info.ScoreData.survival);
		Assert.False(info.ScoreData.victory);
		Assert.True(info.ScoreData.totalDamageTaken >= 3);
		Assert.True(gold >= 40);
		Assert.Equal(gold, info.LootData.goldPocket);
		Assert.True(info.LootData.goldTotal >= gold);
		Assert.True(StartupTests.Shows("escaped from | " + TextManager.Text("Dungeon_Start1_Name")));
		Assert.True(StartupTests.Shows("Continue"));
		Assert.True(StartupTests.Shows("Restart"));
		// The run is kept on disk until the kingdom has it.
		Assert.True(File.Exists(TempRun));
		Home("Continue");
	}

	[Fact]
	public void ContinueSellsTheLootAndSavesTheProfile()
	{
		EnterStartingDungeon("RSCont");
		int gold = KingdomManager.kingdom.Gold;
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 40));
		Engine.RunFrames(5);
		WalkOut();
		int earned = InfoCarrier.GetInfoCarrier().LootData.goldTotal;
		Assert.True(earned >= 40);
		Home("Continue");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Equal(gold + earned, KingdomManager.kingdom.Gold);
		Assert.Contains(KingdomManager.kingdom.UnattachedRuns, _run => _run.DungeonType.Type == typeof(StartingDungeon01) && _run.Escape);
		Assert.Equal((gold + earned).ToString(), Regex.Match(SavedProfile("RSCont"), "name=\"KingdomGold\" type=\"System.Int32\">(\\d+)<").Groups[1].Value);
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
		Assert.Equal(typeof(StartingDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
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
		Assert.Contains("I escaped from " + TextManager.Text("Dungeon_Start1_Name") + " as a Human Fighter!", log.ToString());
		Home("Continue");
	}

	[Fact]
	public void KillingTheLastBossWinsAndCompletesTheTutorialQuest()
	{
		EnterTutorial("RSWin");
		EnemyBase boss = Boss();
		int x = boss.GridPosX;
		int y = boss.GridPosY;
		KillTheBoss();
		Assert.True(Score().scoreData.victory);
		Assert.True(EventManager.GetProcessessedEventsByType(typeof(DungeonVictoryEvent)).Count > 0);
		// The tutorial has no exit of its own: one opens where the boss fell.
		Assert.Contains(GameManager.gridManager.RootDungeon.MyGrid.GetPickupList(x, y), _pickup => _pickup is DungeonBossExitInteraction);
		Exit();
		Home("Play\ntutorial");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
	}

	[Fact]
	public void TheLootTotalIsPocketGoldAndHalfTheItemsLessTheAllowance()
	{
		EnterTutorial("RSLoot");
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 40));
		InventoryItem sword = new FineSwordItem();
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, sword));
		Engine.RunFrames(5);
		int half = Mathf.FloorToInt(sword.Value / 2f);

		info.GoldAllowance = 15;
		Exit();
		Assert.Equal(40, info.LootData.goldPocket);
		Assert.Equal(40 + half - 15, info.LootData.goldTotal);
		Assert.Contains(sword, info.LootData.loot);

		// The allowance never takes the total below nothing.
		info.GoldAllowance = 1000;
		Exit();
		Assert.Equal(0, info.LootData.goldTotal);

		// Outside value dungeons nothing is worth gold.
		info.GoldAllowance = 0;
		info.IsValueDungeon = false;
		Exit();
		Assert.Equal(0, info.LootData.goldTotal);
		Assert.Equal(0, sword.Value);

		// A hero who died brings nothing home.
		info.IsValueDungeon = true;
		EventManager.AddEvent(new DungeonDeathExitEvent());
		Engine.RunFrames(30);
		Assert.False(info.ScoreData.survival);
		Assert.Equal(0, info.LootData.goldTotal);
		Assert.Empty(info.LootData.loot);
		Home("Play\ntutorial");
	}

	[Fact]
	public void TutorialsAndPuzzlesGoBackToTheKingdom()
	{
		EnterTutorial("RSTut");
		KillTheBoss();
		Exit();
		Home("Play\ntutorial");
		Play(new TutorialDungeon01(), string.Empty, false);
		Exit();
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Equal(typeof(TutorialDungeon01), InfoCarrier.GetInfoCarrier().DungeonRunData.DungeonType.Type);
		Play(new TutorialPuzzleDungeon01(), string.Empty, true);
		Exit();
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Settle();
	}

	[Fact]
	public void EncouragementsCompareTheRunWithTheBest()
	{
		EnterTutorial("RSEnc");
		ScoreHandler score = Score();
		InfoCarrier.GetInfoCarrier().EncouragementValues["totalDamageDealt"] = 50;
		Assert.Equal(string.Format(TextManager.Text("Encourage_totalDamageDealt"), 60, 50) + "\n", score.GetEncouragementString("totalDamageDealt", 60, 50));
		Assert.Equal(string.Format(TextManager.Text("Encourage_near_totalDamageDealt"), 45, 50) + "\n", score.GetEncouragementString("totalDamageDealt", 45, 10));
		Assert.Equal(string.Empty, score.GetEncouragementString("totalDamageDealt", 40, 10));
		Assert.Equal(string.Empty, score.GetEncouragementString("totalDamageDealt", 50, 10));
		InfoCarrier.GetInfoCarrier().EncouragementValues["totalDamageDealt"] = 0;
		Assert.Equal(string.Empty, score.GetEncouragementString("totalDamageDealt", 60, 10));
	}
}
