/*
 * Sets up a visible victory quest whose dungeonGoal asks for a count of 1 in each of the three
 * starting dungeons. With anyOneDungeon false, all three entries are meant to apply. Completion
 * reshapes the map: it demolishes the tutorial dungeon building, spawns and then demolishes the
 * starting dungeon buildings with an extra false argument, and spawns new dungeon buildings and
 * the tavern. It also queues the economy and race-search quests, makes seven accolades available
 * and closes its sibling CityExpansionQuest2 without reward. It adds the advisor tutorials and
 * then completes two of them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CityExpansionQuest : VictoryQuestBase {
  
	public CityExpansionQuest() 
	{
		// Each entry maps a dungeon type to a count, here 1, while CityExpansionQuest2 uses 5 for
		// the same three dungeons.
		this.dungeonGoal.Add(typeof(StartingDungeon01), 1);
		this.dungeonGoal.Add(typeof(StartingDungeon02), 1);
		this.dungeonGoal.Add(typeof(StartingDungeon03), 1);
		this.questHandlerType = typeof(CityExpansionQuestHandler);
		this.active = true;
		this.hidden = false;
		this.anyOneDungeon = false;
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(TutorialDungeon04_Building)});
		// Closes both second-guild variants without reward, whichever one is still open.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(SecondGuildQuest)});
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(SecondGuildQuestAlt)});
		// These spawn events pass an extra false after the building type, as do the matching
		// demolish events below; what the flag does is decided by those event types.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon01_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon02_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon03_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon01_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon02_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon03_Building), false});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(HalflingDungeon_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(GnomeDungeon_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(SimpleDungeon01_Building)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(Tavern)});
		// The goat glade tease building is added to the completion events only when InfoCarrier
		// reports SpecialEdition at construction time.
		if (InfoCarrier.GetInfoCarrier().SpecialEdition)
		{
			AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(GoatGlade_lvl0_tease)});
		}
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutorialMapQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyQuest02)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyMultiQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(UnlockExplorerQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindElvesQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindDwarvesQuest)});
		// Accolade events carry a fresh accolade instance, not a type as the quest and building
		// events do.
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new CheekyAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new MaxLevelAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new NoConversionAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new PotionAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new SpecialistAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new UnstoppableAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new WarmongerAccolade()});
		// CityExpansionQuest2 closes this quest the same way, so completing either one closes the
		// other without its reward.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(CityExpansionQuest2)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutRaceClassSelectQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutSecondGuildQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AnyGatewayQuest)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutRaceClassSelectQuest)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutSecondGuildQuest)});
		// Name and description are looked up by key when the quest is constructed.
		this.name = TextManager.getTextManager().GetText("Quest_CityExpansionA_Name");
		this.description = TextManager.getTextManager().GetText("Quest_CityExpansionA_Description");
		this.buildingPos = new Vector2(10.5f, 11f);
		this.customRewardSpriteNum = 21507;
		this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The trophy-move event panel comes first, ahead of the four completion text panels in key
		// order 01 to 04.
		list.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent()));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete01")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
  
	public override void DoAdditionToast()
	{
		// The hidden flag gates the toast; the constructor sets it false, so the toast shows
		// unless hidden changes later.
		if (!this.hidden)
		{
			List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
			SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
			list.Add(ToastInfoTextPanel.CreateNew(this.Description));
			// The advisor speech line follows the quest description inside the quest-added toast.
			list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Description_02"), @base));
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, list)));
		}
	}
}
