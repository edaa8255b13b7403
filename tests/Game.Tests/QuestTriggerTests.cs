using System.Linq;
using UnityEngine;
using Xunit;

// The quest triggers: the basic tutorial's first level ends on one, and a god's shrine holds one
// that finds the god.
public class QuestTriggerTests
{
	// A machine with no profile yet: its first profile gets the basic tutorial, entered from the
	// kingdom's map; the trigger lies past the sleeping goat.
	[Fact]
	public void TheFirstTutorialEndsOnItsTriggerAndTheKingdomGoesOn()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.BasicTutorial("QTFirst", 1);
		Assert.Equal(typeof(TutorialDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
		QuestBase quest = InfoCarrier.GetInfoCarrier().QuestData.Single(_q => _q is TutorialDungeon01Quest);
		KingdomTests.FirstTutorialToTheGoat();
		Assert.Equal(2, DungeonTests.Player.Level);
		Assert.False(quest.Complete);
		DungeonTests.Walk(17, 16);
		Assert.True(quest.Complete);
		Assert.True(StartupTests.Shows("The goat has woken up!"));

		// The woken goat kills the hero as its second hit wins the level.
		DungeonTests.Walk(16, 16, 15, 16, 14, 16, 13, 16, 13, 16);
		StartupTests.Press("Continue");
		Engine.RunFrames(60);
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.Contains(typeof(TutorialDungeon01Quest), KingdomManager.questManager.CompleteQuests);
		Assert.NotNull(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon02)));
	}

	// The kingdom hands a run its current quests; the Taurog quest stands for the one that
	// StimulateEconomyMultiQuest queues, several won dungeons in. Its dungeon is entered as the
	// live-fire tutorial's end button enters one, and the shrine's stairs are taken as their panel's
	// button takes them (they lie at a random place of a dungeon full of monsters).
	[Fact]
	public void StandingBeforeAShrinesAltarFindsItsGod()
	{
		DungeonTests.NewRun("QTShrine");
		QuestBase quest = new FindTaurogQuest();
		InfoCarrier.GetInfoCarrier().QuestData.Add(quest);
		DungeonTests.Enter(new WarriorGatewayDungeon());
		DungeonBuilderBase shrine = GameManager.dungeon.ChildDungeons.Single(_d => _d is GodsTaurogSetPiece);
		GridLevel main = GameManager.gridManager.CurrentGrid;
		DungeonStairsInteraction stairs = null;
		for (int x = 0; x < main.xBlocks; x++)
		{
			for (int y = 0; y < main.yBlocks; y++)
			{
				foreach (PickupBase pickup in main.GetPickupList(x, y).Where(_p => _p is DungeonStairsInteraction && ((DungeonStairsInteraction)_p).destination == shrine.MyGrid))
				{
					stairs = (DungeonStairsInteraction)pickup;
				}
			}
		}
		KingdomTests.Raise(new DungeonStairsEvent(stairs));
		Assert.Same(shrine.MyGrid, GameManager.gridManager.CurrentGrid);
		DungeonTests.Walk(3, 2);
		Assert.False(quest.Complete);
		DungeonTests.Walk(3, 3);
		Assert.True(quest.Complete);
	}
}
