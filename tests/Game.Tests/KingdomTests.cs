using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The kingdom jobs, from the start screen, through the buttons a player presses or the events they raise.
public class KingdomTests
{
	// A new profile whose live-fire dungeon was won: the quest's completion joins the history (with
	// the 150 gold it pays), the profile is saved and played from the start screen.
	public static void KingdomAfterTutorial(string _name)
	{
		DungeonTests.NewRun(_name);
		KingdomManager.kingdom.History.Add(new QuestCompleteEvent(typeof(TutorialLiveFireQuest)));
		SaveData save = KingdomManager.GetKingdomSaveData();
		save.KingdomGold = 150;
		new FileIO().SerializeAndSave(save, _name, save.OrderStamp + 1, false);
		PlayProfile(_name);
	}

	// The start screen shows the last profile saved (default.sav, which other runs write too).
	public static void PlayProfile(string _name)
	{
		StartupTests.Boot();
		for (int i = 0; i < 3 && !StartupTests.Shows(_name); i++)
		{
			new FileIO().SaveToDisk("default", 0, _name);
			StartupTests.Boot();
		}
		StartupTests.Press("Play");
		Engine.RunFrames(60);
	}

	// The advisor's first lessons, then the outpost upgraded from its panel.
	public static void UpgradeOutpost()
	{
		StartupTests.Press("Tap to continue");
		StartupTests.Press("Tap to continue");
		StartupTests.Press("Adventurers Guild (ruins)");
		StartupTests.Press("Upgrade");
		Engine.RunFrames(30);
	}

	// After the upgrade: the guild's and the fighter's toasts, the fighter lesson and the
	// taxidermist's two pages; the starting dungeons stand and the advisor asks for one.
	public static void KingdomWithDungeons(string _name)
	{
		KingdomAfterTutorial(_name);
		UpgradeOutpost();
		StartupTests.Press("Continue");
		StartupTests.Press("Continue");
		StartupTests.Press("Tap to continue");
		StartupTests.Press("Continue");
		StartupTests.Press("Continue");
		Engine.RunFrames(60);
	}

	public static void Raise(GameEvent _event)
	{
		EventManager.AddEvent(_event);
		Engine.RunFrames(10);
	}

	// Clicks the middle of a button, as a player would.
	public static void ClickOn(ButtonBase _button)
	{
		Vector3 centre = Camera.main.WorldToScreenPoint(_button.transform.position + new Vector3(_button.Width / 2f, _button.Height / 2f, 0f));
		GameHost.Click(centre.x, centre.y, 0);
		Engine.RunFrames(10);
	}

	static bool Has<T>()
	{
		return KingdomManager.kingdom.Buildings.Any(_b => _b.GetType() == typeof(T));
	}

	[Fact]
	public void ANewKingdomGoesStraightIntoTheLiveFireTutorial()
	{
		DungeonTests.NewRun("RKTNew");
		Assert.Equal(typeof(TutorialDungeonLiveFire), InfoCarrier.GetInfoCarrier().Dungeon);
		Assert.NotNull(KingdomManager.questManager.GetCurrentQuest(typeof(TutorialLiveFireQuest)));
	}

	[Fact]
	public void AFirstProfilesKingdomOffersTheBasicTutorialOnItsMap()
	{
		if (System.IO.Directory.Exists(StartupTests.Saves + "RKTBasic"))
			System.IO.Directory.Delete(StartupTests.Saves + "RKTBasic", true);
		if (File.Exists(StartupTests.Saves + "RKTBasic.sav"))
			File.Delete(StartupTests.Saves + "RKTBasic.sav");
		StartupTests.Boot();
		StartupTests.Press("Change profile");
		StartupTests.Press("New profile");
		GameHost.Execute("type RKTBasic");
		// What the new-profile screen sets when no profile exists yet.
		InfoCarrier.GetInfoCarrier().ForceBasicTutorial = true;
		try
		{
			StartupTests.Press("New profile");
			Engine.RunFrames(30);
			Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
			DungeonBuildingBase tutorial = KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01));
			ClickOn(tutorial.BuildingButton);
			Engine.RunFrames(30);
			Assert.Equal("GameplayScene", Application.loadedLevelName);
			Assert.Equal(typeof(TutorialDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
			Assert.Equal(typeof(ClassTutorialFighter), InfoCarrier.GetInfoCarrier().ClassChoice);
		}
		finally
		{
			InfoCarrier.GetInfoCarrier().ForceBasicTutorial = false;
		}
	}

	[Fact]
	public void TheOutpostIsUpgradedWithTheTutorialGold()
	{
		KingdomAfterTutorial("RKTUp");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Equal(150, KingdomManager.kingdom.Gold);
		Assert.Null(KingdomManager.questManager.GetCurrentQuest(typeof(AdvisorTutorial4Quest)));
		UpgradeOutpost();
		Assert.True(Has<AdventurersGuild_lvl1>());
		Assert.False(Has<AdventurersGuild_lvl0>());
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Assert.True(StartupTests.Shows("Adventurers Guild (level 1)"));
	}

	[Fact]
	public void TheSavedKingdomLoadsBackTheSame()
	{
		KingdomAfterTutorial("RKTSave");
		UpgradeOutpost();
		Engine.RunFrames(30);
		string[] before = KingdomManager.kingdom.Buildings.Select(_b => _b.GetType().Name).OrderBy(_n => _n).ToArray();
		int quests = KingdomManager.questManager.CurrentQuests.Count;
		// The asynchronous save is written on a worker thread.
		for (int i = 0; i < 100 && InfoCarrier.GetInfoCarrier().IsSaving; i++)
		{
			System.Threading.Thread.Sleep(20);
			Engine.RunFrames(1);
		}
		Assert.False(InfoCarrier.GetInfoCarrier().IsSaving);
		PlayProfile("RKTSave");
		Assert.Equal(before, KingdomManager.kingdom.Buildings.Select(_b => _b.GetType().Name).OrderBy(_n => _n).ToArray());
		Assert.Equal(quests, KingdomManager.questManager.CurrentQuests.Count);
		Assert.Equal(0, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void AQuestIsTakenFromItsMarkerOnTheMap()
	{
		KingdomWithDungeons("RKTQuest");
		Raise(new QuestCompleteEvent(typeof(AdvisorTutRaceClassSelectQuest)));
		QuestBase quest = KingdomManager.questManager.GetCurrentQuest(typeof(TaxidermistQuestAlt));
		// The marker sits at its dungeon's corner: it is clicked below the dungeon. A click shows
		// the quest, a second one takes it.
		ButtonBase marker = quest.QuestBuilding.BuildingButton;
		Vector3 below = Camera.main.WorldToScreenPoint(marker.transform.position + new Vector3(marker.Width / 2f, 0.2f, 0f));
		GameHost.Click(below.x, below.y, 0);
		Engine.RunFrames(10);
		Assert.True(StartupTests.Shows("Bring back this item"));
		GameHost.Click(below.x, below.y, 0);
		Engine.RunFrames(10);
		Assert.Same(quest, InfoCarrier.GetInfoCarrier().ActiveQuest);
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
	}

	[Fact]
	public void ADungeonRaceAndClassChosenGoIntoTheDungeon()
	{
		KingdomWithDungeons("RKTGo");
		DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon02));
		Raise(new SetStateEvent(KingdomState.Map));
		Raise(new SetDungeonEvent(dungeon.Dungeon, dungeon.Name, false));
		Raise(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Raise(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		Raise(new GoPlayEvent());
		Engine.RunFrames(30);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(StartingDungeon02), info.Dungeon);
		Assert.Equal(typeof(RaceHuman), info.RaceChoice);
		Assert.Equal(typeof(ClassFighter), info.ClassChoice);
		Assert.Contains(info.Preparations, _p => _p is PotionSlot);
	}

	[Fact]
	public void TheAdvisorLeadsFromAGlowingDungeonToPlay()
	{
		KingdomWithDungeons("RKTAdvisor");
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon03)).BuildingButton);
		Assert.True(StartupTests.Shows("Choose this dungeon for your | adventure."));
		// The choice of the dungeon shown, at the bottom right.
		Vector3 choose = Camera.main.WorldToScreenPoint(new Vector3(24.3f, 4.25f, 0f));
		GameHost.Click(choose.x, choose.y, 0);
		Engine.RunFrames(10);
		Assert.Equal(KingdomState.RaceClassChoice, KingdomManager.kingdom.CurrentState);
		ClickOn(KingdomManager.kingdom.RaceGroup.GetButton(0));
		ClickOn(KingdomManager.kingdom.ClassGroup.GetButton(0));
		Assert.True(StartupTests.Shows("Press play to enter the dungeon."));
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(StartingDungeon03), info.Dungeon);
		Assert.Equal(typeof(RaceHuman), info.RaceChoice);
		Assert.Equal(typeof(ClassFighter), info.ClassChoice);
	}

	[Fact]
	public void APuzzleFromTheExplorersGuildIsPlayed()
	{
		KingdomWithDungeons("RKTPuzzle");
		// The advisor's lesson over; a quest builds the guild and opens a pack.
		Raise(new QuestCompleteEvent(typeof(AdvisorTutRaceClassSelectQuest)));
		Raise(new SetStateEvent(KingdomState.Building));
		Raise(new BuildingSpawnEvent(typeof(ExplorerGuild)));
		Engine.RunFrames(200);
		Raise(new AddPuzzleEvent(typeof(SokobanPuzzles)));
		StartupTests.Press("Explorers Guild");
		StartupTests.Press("Sokoban Puzzles");
		StartupTests.Press("Sokoban 1");
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.True(info.IsPuzzleDungeon);
		Assert.Equal(typeof(AdvancedPuzzleDungeon01), info.Dungeon);
		Assert.Equal(typeof(ClassFighter), info.ClassChoice);
	}

	[Fact]
	public void AWitchsPotionIsTakenAndPaidForWhenTheRunStarts()
	{
		KingdomWithDungeons("RKTWitch");
		Raise(new QuestCompleteEvent(typeof(AdvisorTutRaceClassSelectQuest)));
		Raise(new BuildingSpawnEvent(typeof(Witch_lvl1)));
		Engine.RunFrames(200);
		Raise(new SetKingdomGoldEvent(100));
		DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01));
		Raise(new SetStateEvent(KingdomState.Map));
		Raise(new SetDungeonEvent(dungeon.Dungeon, dungeon.Name, false));
		Raise(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Raise(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		StartupTests.Press("Preparation");
		Raise(new UIShowBuildingPanelEvent(KingdomManager.kingdom.GetBuilding(typeof(Witch_lvl1))));
		// The potion's price is written at its button's corner.
		string[] at = GameHost.ScreenLines().First(_line => _line.StartsWith("10 @ ")).Substring(5).Split(',');
		GameHost.Click(float.Parse(at[0]) + 5f, float.Parse(at[1]) + 5f, 0);
		Engine.RunFrames(10);
		Assert.Equal(10, KingdomManager.kingdom.PreparationCost);
		Assert.Single(KingdomManager.kingdom.Potions.PotionList);
		// The first touch outside closes the witch's panel.
		StartupTests.Press("Play");
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(90, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void TheCodexOpensOnItsContents()
	{
		KingdomWithDungeons("RKTCodex");
		Raise(new UIShowCodexEvent());
		Assert.True(StartupTests.Shows("Races"));
		Assert.True(StartupTests.Shows("1/7"));
	}

	[Fact]
	public void SettingsOpenAndChangeTheCarrier()
	{
		KingdomWithDungeons("RKTSet");
		Raise(new UIShowSettingsEvent());
		Assert.True(StartupTests.Shows("Visuals"));
		StartupTests.Press("Bilinear");
		Assert.Equal(FilterModeEnum.Bilinear, InfoCarrier.GetInfoCarrier().FilterMode);
		StartupTests.Press("Disabled");
		Assert.Equal(RadialModeEnum.Disabled, InfoCarrier.GetInfoCarrier().RadialMenuMode);
	}

	[Fact]
	public void AnotherProfileIsChosenFromTheKingdom()
	{
		// Named to sort first in the profile list.
		KingdomAfterTutorial("AARKOther");
		KingdomWithDungeons("RKTProf");
		Raise(new UIShowProfilesEvent());
		Engine.RunFrames(20);
		Assert.True(StartupTests.Shows("Change profile"));
		StartupTests.Press("AARKOther");
		Engine.RunFrames(30);
		Assert.Equal("StartupScene", Application.loadedLevelName);
		Assert.True(StartupTests.Shows("AARKOther"));
		StartupTests.Press("Play");
		Engine.RunFrames(60);
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Equal("AARKOther", InfoCarrier.GetInfoCarrier().ProfileName);
	}
}
