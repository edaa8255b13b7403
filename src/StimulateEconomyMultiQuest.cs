/*
 * Sets up a hidden multi-quest over the two stimulate economy quests, with numberNeeded 2.
 * Completion closes both of them, plus the elf and dwarf search quests, without reward, and spawns
 * Bank_lvl1. It queues the stagger, pactmaker and piety quests and opens four gateway dungeon
 * buildings, each followed by two queued quests of its own. It then adds and completes two advisor
 * map tutorials, and its toast announces a new building.
 */
using System.Collections.Generic;
using UnityEngine;

public class StimulateEconomyMultiQuest : MultiQuestBase {
  
	public StimulateEconomyMultiQuest() 
	{
		this.active = true;
		this.hidden = true;
		this.requiredQuests.Add(typeof(StimulateEconomyQuest));
		this.requiredQuests.Add(typeof(StimulateEconomyQuest02));
		this.numberNeeded = 2;
		// The two quests closed without reward are the same two types listed in requiredQuests.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(StimulateEconomyQuest)});
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(StimulateEconomyQuest02)});
		// The elf and dwarf search quests are closed here too, so they end even if their build
		// quests never finish.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(FindDwarvesQuest)});
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(FindElvesQuest)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(Bank_lvl1)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyStaggerQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindPactmakerMultiQuest01)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(OneDungeonPietyQuest)});
		// Each gateway block spawns a dungeon building and then queues its two quests, in the
		// order warrior, priest, wizard and thief.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(WarriorGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindTaurogQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(WarriorGatewayQuest01)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(PriestGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindGlowingGuardianQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(PriestGatewayQuest01)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(WizardGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindMysteraQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(WizardGatewayQuest01)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(ThiefGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindEarthmotherQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ThiefGatewayQuest01)});
		// Uses the same add-then-complete pairing that BlacksmithQuest2 uses for its preparation
		// tutorials.
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutorialMapQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutorialMapQuest_2)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutorialMapQuest)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutorialMapQuest_2)});
		// Shares its name and description keys with StimulateEconomyQuest, so both show the same
		// title.
		this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
		this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
		this.questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
		this.questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
		this.questInfoSpriteNum = 3073;
		this.buildingPos = new Vector2(10.5f, 11f);
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion01")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion02")));
		// The new-building toast header carries the two completion lines in key order.
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), list)));
	}
}
