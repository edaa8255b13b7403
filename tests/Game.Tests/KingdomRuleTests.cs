using System.Linq;
using UnityEngine;
using Xunit;

// The rules the kingdom jobs rest on: gold, preparations, race and class, quests, lockers, saves.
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
	public void AnUpgradeIsRefusedWithoutTheGoldAndChargedWithIt()
	{
		KingdomTests.KingdomAfterTutorial("RKRUp");
		AdventurersGuild_lvl0 outpost = Building<AdventurersGuild_lvl0>();
		Raise(new SetKingdomGoldEvent(149));
		Raise(new UIShowBuildingPanelEvent(outpost));
		Raise(new UIBuildingUpgradeEvent(outpost));
		Assert.NotNull(Building<AdventurersGuild_lvl0>());
		Assert.Equal(149, KingdomManager.kingdom.Gold);

		Raise(new SetKingdomGoldEvent(160));
		Raise(new UIBuildingUpgradeEvent(outpost));
		Assert.Null(Building<AdventurersGuild_lvl0>());
		Assert.NotNull(Building<AdventurersGuild_lvl1>());
		Assert.Equal(10, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void GoldEarnedStopsAtTheCapAndSpendingStopsAtNothing()
	{
		KingdomTests.KingdomAfterTutorial("RKRCap");
		Raise(new SetKingdomGoldCapEvent(1500));
		Raise(new AddKingdomGoldEvent(2000));
		Assert.Equal(1500, KingdomManager.kingdom.Gold);
		// Gold above a lowered cap is kept, but no more comes in.
		Raise(new SetKingdomGoldCapEvent(1000));
		Raise(new AddKingdomGoldEvent(10));
		Assert.Equal(1500, KingdomManager.kingdom.Gold);
		Raise(new AddKingdomGoldEvent(-2000));
		Assert.Equal(0, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void APreparationMustBeAffordableAndIsChargedWhenTheRunStarts()
	{
		KingdomTests.KingdomWithDungeons("RKRPrep");
		Raise(new BuildingSpawnEvent(typeof(Witch_lvl1)));
		Witch_Potion health = (Witch_Potion)Building<Witch_lvl1>().Slots.First(_s => _s is Witch_Health);
		Raise(new SetKingdomGoldEvent(9));
		Raise(new SetPotionPrepEvent(health, true));
		Assert.False(health.Toggle);
		Assert.Empty(KingdomManager.kingdom.Potions.PotionList);

		Raise(new SetKingdomGoldEvent(25));
		Raise(new SetPotionPrepEvent(health, true));
		Assert.True(health.Toggle);
		Assert.Equal(10, KingdomManager.kingdom.PreparationCost);

		DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01));
		Raise(new SetDungeonEvent(dungeon.Dungeon, dungeon.Name, false));
		Raise(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Raise(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		Raise(new GoPlayEvent());
		Assert.Equal(15, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void AMonsterRacePlaysOnlyItsOwnClass()
	{
		KingdomTests.KingdomAfterTutorial("RKRRace");
		Raise(new QuestCompleteWithoutRewardEvent(typeof(VampireClassQuest)));
		Raise(new BuildingSpawnEvent(typeof(Alchemist_lvl1)));
		Raise(new SetStateEvent(KingdomState.RaceClassChoice));
		InfoCarrier info = InfoCarrier.GetInfoCarrier();

		Raise(new RaceChoiceEvent(typeof(RaceVampire), "Vampire"));
		Assert.Equal(typeof(ClassVampire), info.ClassChoice);
		Raise(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		Assert.Equal(typeof(ClassVampire), info.ClassChoice);
		Raise(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Assert.Null(info.ClassChoice);
		Assert.Contains(typeof(RaceVampire), KingdomManager.kingdom.RestrictedRaceClassList);
	}

	[Fact]
	public void ACompletedQuestPaysItsRewardAndARetiredOneDoesNot()
	{
		KingdomTests.KingdomAfterTutorial("RKRQuest");
		QuestManager quests = KingdomManager.questManager;
		Raise(new SetKingdomGoldEvent(0));
		Raise(new QuestAddEvent(typeof(EasyFighterQuest)));
		quests.GetCurrentQuest(typeof(EasyFighterQuest)).Complete = true;
		Raise(new SetStateEvent(KingdomState.QuestCompletion));
		Engine.RunFrames(10);
		Assert.Contains(typeof(EasyFighterQuest), quests.CompleteQuests);
		Assert.Equal(150, KingdomManager.kingdom.Gold);
		Assert.True(quests.IsKnown(typeof(FighterQuest_02_Intro)));

		// Retired without reward: no gold and none of its completion events.
		Raise(new QuestAddEvent(typeof(FindOrcsQuest)));
		Raise(new QuestCompleteWithoutRewardEvent(typeof(FindOrcsQuest)));
		Assert.Contains(typeof(FindOrcsQuest), quests.CompleteQuests);
		Assert.Equal(150, KingdomManager.kingdom.Gold);
		Assert.Null(Building<OrcHome_lvl0>());
	}

	[Fact]
	public void AQuestWithOneDungeonChoosesIt()
	{
		KingdomTests.KingdomWithDungeons("RKRQuestDungeon");
		QuestBase quest = KingdomManager.questManager.GetCurrentQuest(typeof(StartDungeonQuest01));
		Raise(new SetQuestEvent(quest, quest.Name));
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.Same(quest, info.ActiveQuest);
		Assert.Equal(typeof(StartingDungeon01), info.Dungeon);
		Assert.Equal(KingdomState.RaceClassChoice, KingdomManager.kingdom.CurrentState);
	}

	[Fact]
	public void ASaveGoesThroughTheGamesSerializerAndComesBackTheSame()
	{
		KingdomTests.KingdomAfterTutorial("RKRXml");
		InfoCarrier.GetInfoCarrier().SelectorOpacity = 0.5f;
		SaveData save = KingdomManager.GetKingdomSaveData();
		FileIO fileIO = new FileIO();
		SaveData back = fileIO.DeserializeObject(fileIO.SerializeObject(save));
		Assert.Equal("RKRXml", back.ProfileName);
		Assert.Equal(save.KingdomGold, back.KingdomGold);
		Assert.Equal(0.5f, back.SelectorOpacity);
		Assert.Equal(save.KingdomBuilderList.Select(_e => _e.ToString()), back.KingdomBuilderList.Select(_e => _e.ToString()));
	}

	[Fact]
	public void AVetoedItemStaysOutOfTheShopsAndTheSlotsStopAtSeven()
	{
		KingdomTests.KingdomWithDungeons("RKRVeto");
		for (int i = 0; i < 8; i++)
			Raise(new AddVetoSlotEvent());
		Assert.Equal(7, KingdomManager.kingdom.VetoItems.Count);
		Raise(new VetoItemEvent(typeof(HealthPotionItem), 0));

		DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(typeof(StartingDungeon01));
		Raise(new SetDungeonEvent(dungeon.Dungeon, dungeon.Name, false));
		Raise(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Raise(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		// Read as the run starts: the dungeon's shops take their stock from the list.
		EventManager.AddEvent(new GoPlayEvent());
		Engine.RunFrames(1);
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		Assert.DoesNotContain(typeof(HealthPotionItem), info.ShopItemTypes);
		Assert.Contains(typeof(ManaPotionItem), info.ShopItemTypes);
	}

	[Fact]
	public void ASavedKingdomKeepsTheTutorialItWasMadeWith()
	{
		KingdomTests.KingdomAfterTutorial("RKRTut");
		// Left in the carrier by a first profile made earlier in the session.
		InfoCarrier.GetInfoCarrier().ForceBasicTutorial = true;
		try
		{
			KingdomTests.PlayProfile("RKRTut");
			Assert.False(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
			Assert.Null(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)));
			Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
		}
		finally
		{
			InfoCarrier.GetInfoCarrier().ForceBasicTutorial = false;
		}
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
