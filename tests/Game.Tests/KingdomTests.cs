using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The kingdom jobs, from the start screen, through the buttons a player presses.
public class KingdomTests
{
	// A new profile whose live-fire tutorial was played through and won; the end's Play tutorial
	// leads home to the kingdom.
	internal static void KingdomAfterTutorial(string _name)
	{
		DungeonTests.NewRun(_name);
		DungeonTests.WinLiveFire();
		StartupTests.Press("Play | tutorial");
		Engine.RunFrames(60);
		Assert.Equal("KingdomScene", Application.loadedLevelName);
	}

	// The profile played from the start screen, chosen from the list unless it is the one shown.
	internal static void PlayProfile(string _name)
	{
		StartupTests.Boot();
		if (!StartupTests.Shows(_name))
		{
			StartupTests.Press("Change profile");
			StartupTests.Press(_name);
			StartupTests.Press("Load");
			Engine.RunFrames(30);
		}
		if (Application.loadedLevelName == "StartupScene")
			StartupTests.Press("Play");
		Engine.RunFrames(60);
	}

	// The advisor's first lessons, then the outpost upgraded from its panel.
	internal static void UpgradeOutpost()
	{
		StartupTests.Press("Continue");
		StartupTests.Press("Continue");
		StartupTests.Press("Continue");
		StartupTests.Press("Tap to continue");
		StartupTests.Press("Tap to continue");
		StartupTests.Press("Adventurers Guild (ruins)");
		StartupTests.Press("Upgrade");
		Engine.RunFrames(30);
	}

	// After the upgrade: the guild's and the fighter's toasts, the fighter lesson and the
	// taxidermist's two pages; the starting dungeons stand and the advisor asks for one.
	internal static void KingdomWithDungeons(string _name)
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

	// Past the advisor's race and class lesson, its dungeon played and left, with the building raised
	// and the gold set by events (no short play reaches them), its animation run.
	internal static BuildingBase SpawnBuilding(string _name, System.Type _building, int _gold)
	{
		KingdomWithDungeons(_name);
		PlayStartingDungeon();
		ScoreTests.WalkOut();
		ScoreTests.Home("Continue");
		Raise(new BuildingSpawnEvent(_building));
		Engine.RunFrames(200);
		Raise(new SetKingdomGoldEvent(_gold));
		return KingdomManager.kingdom.GetBuilding(_building);
	}

	// A run in the first starting dungeon, chosen on the map from its panel with the first race and
	// class; then the preparations.
	internal static void PrepareRun()
	{
		StartupTests.Press("Map");
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01)).BuildingButton);
		ChooseShownDungeon();
		ClickOn(KingdomManager.kingdom.RaceGroup.GetButton(0));
		ClickOn(KingdomManager.kingdom.ClassGroup.GetButton(0));
		StartupTests.Press("Preparation");
	}

	// The choice of the dungeon shown, at the bottom right of its panel.
	static void ChooseShownDungeon()
	{
		Vector3 choose = Camera.main.WorldToScreenPoint(new Vector3(24.3f, 4.25f, 0f));
		GameHost.Click(choose.x, choose.y, 0);
		Engine.RunFrames(10);
	}

	internal static void Raise(GameEvent _event)
	{
		EventManager.AddEvent(_event);
		Engine.RunFrames(10);
	}

	// Clicks the middle of a button, as a player would.
	internal static void ClickOn(ButtonBase _button)
	{
		Vector3 centre = Camera.main.WorldToScreenPoint(_button.transform.position + new Vector3(_button.Width / 2f, _button.Height / 2f, 0f));
		GameHost.Click(centre.x, centre.y, 0);
		Engine.RunFrames(10);
	}

	static bool Glows(ButtonBase _button)
	{
		return _button.GetComponentInChildren<AnimParticlesMesh>() != null;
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

	// A machine with no profile yet (its test has put the profiles aside): the start opens on the
	// new-profile screen, which gives that first profile the basic tutorial.
	internal static void FirstProfile(string _name)
	{
		Assert.False(Directory.Exists(StartupTests.Saves), "the profiles are not put aside");
		GameHost.Start();
		Engine.RunFrames(30);
		GameHost.Execute("type " + _name);
		StartupTests.Press("New profile");
		Engine.RunFrames(30);
	}

	// The basic tutorial's first level up to the sleeping goat: the goblin, the bandits (the last one
	// talks until the other mouse button selects it), the Meat Man once levelled up.
	internal static void FirstTutorialToTheGoat()
	{
		DungeonTests.Walk(4, 10, 5, 10, 6, 10, 7, 10, 8, 10, 8, 10, 8, 10, 8, 10);
		DungeonTests.Walk(9, 10, 10, 10, 11, 10, 12, 10, 13, 10, 13, 11);
		DungeonTests.Walk(13, 9, 13, 8, 13, 7, 13, 6, 13, 5, 12, 4, 12, 4, 12, 4, 12, 4);
		DungeonTests.Walk(11, 4, 11, 4, 11, 4, 11, 4, 10, 4, 10, 4, 10, 4, 10, 4);
		DungeonTests.Tile(9, 4, 1);
		DungeonTests.Walk(9, 4, 9, 4, 9, 4, 9, 4, 9, 4);
		DungeonTests.Walk(10, 4, 11, 4, 12, 4, 13, 4, 13, 5, 13, 6, 13, 7, 13, 8, 13, 9, 13, 10, 13, 11, 13, 11, 13, 11, 13, 11, 13, 11);
		DungeonTests.Walk(13, 12, 13, 13, 13, 14, 13, 15, 14, 16, 15, 16, 16, 16);
	}

	// A first profile's basic tutorial, its level entered from the map as a player reaches it: the
	// first level ends where the woken goat kills the hero, the second is left by its exit beside the
	// start, and after the advisor's pages the third is chosen with the first race and class.
	internal static void BasicTutorial(string _name, int _level)
	{
		FirstProfile(_name);
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)).BuildingButton);
		Engine.RunFrames(30);
		if (_level == 1)
			return;
		FirstTutorialToTheGoat();
		DungeonTests.Walk(17, 16, 16, 16, 15, 16, 14, 16, 13, 16, 13, 16);
		StartupTests.Press("Continue");
		Engine.RunFrames(60);
		StartupTests.Press("Continue");
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon02)).BuildingButton);
		Engine.RunFrames(30);
		DungeonTests.Walk(3, 7, 4, 7);
		StartupTests.Press("Leave");
		Engine.RunFrames(60);
		while (StartupTests.Shows("Continue") || StartupTests.Shows("Tap to continue"))
		{
			StartupTests.Press(StartupTests.Shows("Continue") ? "Continue" : "Tap to continue");
			Engine.RunFrames(30);
		}
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon03)).BuildingButton);
		StartupTests.Press("Select");
		ClickOn(KingdomManager.kingdom.RaceGroup.GetButton(0));
		ClickOn(KingdomManager.kingdom.ClassGroup.GetButton(0));
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		Assert.Equal(typeof(TutorialDungeon03), InfoCarrier.GetInfoCarrier().Dungeon);
	}

	[Fact]
	public void AFirstProfilesKingdomOffersTheBasicTutorialOnItsMap()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		FirstProfile("RKTBasic");
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
		DungeonBuildingBase tutorial = KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01));
		ClickOn(tutorial.BuildingButton);
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(TutorialDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
		Assert.Equal(typeof(ClassTutorialFighter), InfoCarrier.GetInfoCarrier().ClassChoice);
	}

	[Fact]
	public void TheOutpostIsUpgradedWithTheTutorialGold()
	{
		KingdomAfterTutorial("RKTUp");
		// The tutorial quest's 150 and what the hero carried out.
		int gold = KingdomManager.kingdom.Gold;
		Assert.True(gold >= 150);
		UpgradeOutpost();
		Assert.True(Has<AdventurersGuild_lvl1>());
		Assert.False(Has<AdventurersGuild_lvl0>());
		Assert.Equal(gold - 150, KingdomManager.kingdom.Gold);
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
		int gold = KingdomManager.kingdom.Gold;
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
		Assert.Equal(gold, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void AQuestIsTakenFromItsMarkerOnTheMap()
	{
		KingdomWithDungeons("RKTQuest");
		// The advisor's lesson followed into a dungeon, and home again.
		PlayStartingDungeon();
		ScoreTests.WalkOut();
		ScoreTests.Home("Continue");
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

	// The dungeon the advisor makes glow, chosen from its panel; the first race, the first class and
	// Play, each lit by the advisor in turn.
	internal static void PlayStartingDungeon()
	{
		ButtonBase dungeon = KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon03)).BuildingButton;
		Assert.True(Glows(dungeon));
		ClickOn(dungeon);
		Assert.True(StartupTests.Shows("Choose this dungeon for your | adventure."));
		ChooseShownDungeon();
		Assert.Equal(KingdomState.RaceClassChoice, KingdomManager.kingdom.CurrentState);
		ButtonBase race = KingdomManager.kingdom.RaceGroup.GetButton(0);
		ButtonBase fighter = KingdomManager.kingdom.ClassGroup.GetButton(0);
		ButtonBase play = KingdomManager.interfaceManager.PlayButton;
		Assert.True(Glows(race));
		Assert.False(Glows(play));
		ClickOn(race);
		Assert.True(Glows(fighter));
		Assert.False(Glows(race));
		ClickOn(fighter);
		Assert.False(Glows(fighter));
		Assert.True(Glows(play));
		Assert.True(StartupTests.Shows("Press play to enter the dungeon."));
		StartupTests.Press("Play");
		Engine.RunFrames(30);
	}

	[Fact]
	public void TheAdvisorLeadsFromAGlowingDungeonToPlay()
	{
		KingdomWithDungeons("RKTAdvisor");
		Assert.Equal(KingdomState.Map, KingdomManager.kingdom.CurrentState);
		PlayStartingDungeon();
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.Equal(typeof(StartingDungeon03), info.Dungeon);
		Assert.Equal(typeof(RaceHuman), info.RaceChoice);
		Assert.Equal(typeof(ClassFighter), info.ClassChoice);
	}

	[Fact]
	public void TheCodexOpensOnItsContentsAndTurnsToItsCredits()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		FirstProfile("RKTCodex");
		StartupTests.Press("Codex");
		Assert.True(StartupTests.Shows("Races"));
		Assert.True(StartupTests.Shows("0/7"));
		Assert.False(StartupTests.Shows("Design"));
		GameHost.Execute("key RightArrow");
		Engine.RunFrames(10);
		Assert.True(StartupTests.Shows("Credits"));
		Assert.False(StartupTests.Shows("{0}"));
		Assert.True(StartupTests.Shows("Design"));
	}

	[Fact]
	public void SettingsOpenAndChangeTheCarrier()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		FirstProfile("RKTSet");
		StartupTests.Press("Settings");
		Engine.RunFrames(30);
		Assert.True(StartupTests.Shows("Visuals"));
		StartupTests.Press("Bilinear");
		Assert.Equal(FilterModeEnum.Bilinear, InfoCarrier.GetInfoCarrier().FilterMode);
		StartupTests.Press("Disabled");
		Assert.Equal(RadialModeEnum.Disabled, InfoCarrier.GetInfoCarrier().RadialMenuMode);
	}

	[Fact]
	public void AnotherProfileIsChosenFromTheKingdom()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		// Named to sort first in the profile list.
		FirstProfile("RKTProf");
		KingdomAfterTutorial("AARKOther");
		PlayProfile("RKTProf");
		StartupTests.Press("Profiles");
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

	// Clicks the centre that screen lists for the button with this tooltip.
	static void ClickListed(string _tooltip)
	{
		string line = GameHost.ScreenLines().First(_l => _l.StartsWith("(no text") && _l.EndsWith(" tooltip: " + _tooltip));
		string[] xy = line.Split('@')[1].Split(' ')[1].Split(',');
		GameHost.Click(float.Parse(xy[0]), float.Parse(xy[1]), 0);
		Engine.RunFrames(10);
	}

	[Fact]
	public void ScreenListsTheRaceAndClassChoices()
	{
		KingdomWithDungeons("RKTChoice");
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01)).BuildingButton);
		StartupTests.Press("Select");
		ClickListed(TextManager.Text("RaceDesc_Human"));
		Assert.Equal(typeof(RaceHuman), InfoCarrier.GetInfoCarrier().RaceChoice);
		ClickListed(TextManager.Text("ClassName_Fighter"));
		Assert.Equal(typeof(ClassFighter), InfoCarrier.GetInfoCarrier().ClassChoice);
	}

	// A monster race's toggle (the goat glade's, raised by event) after the race and class choice was
	// left for the map and shown again: one click chooses the class once.
	[Fact]
	public void TheMonsterRaceToggleChoosesOnceWhenTheChoiceIsShownAgain()
	{
		SpawnBuilding("RKTGoat", typeof(GoatGlade_lvl1), 500);
		StartupTests.Press("Map");
		ClickOn(KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01)).BuildingButton);
		ChooseShownDungeon();
		StartupTests.Press("Map");
		StartupTests.Press("Race & Class");
		ToggleButton goat = GameObject.Find("RaceClassChoicePanel").GetComponent<RaceClassChoicePanel>().Buttons.Single();
		int chosen = EventManager.GetProcessedEventsByType(typeof(ClassChoiceEvent)).Count;
		ClickOn(goat);
		Assert.Equal(typeof(ClassGoatMan), InfoCarrier.GetInfoCarrier().ClassChoice);
		Assert.Equal(chosen + 1, EventManager.GetProcessedEventsByType(typeof(ClassChoiceEvent)).Count);
	}
}
