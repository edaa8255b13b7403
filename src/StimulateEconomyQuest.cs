/*
 * Sets up a visible victory quest on HalflingDungeon, with StimulateEconomyQuestHandler as its
 * handler type and a reward of 100. Completion closes TaskUnlockQuest without reward, spawns
 * ElfHome_lvl0, and queues ElfBuildQuest1 and ElfDwarfMultiQuest.
 */
using UnityEngine;

public class StimulateEconomyQuest : VictoryQuestBase {
  
	public StimulateEconomyQuest() 
	{
		this.active = true;
		this.hidden = false;
		// Sets a single dungeonType instead of the dungeonGoal map used by the city expansion
		// quests.
		this.dungeonType = typeof(HalflingDungeon);
		this.questHandlerType = typeof(StimulateEconomyQuestHandler);
		this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
		this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
		this.reward = 100;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(TaskUnlockQuest)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(ElfHome_lvl0)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ElfBuildQuest1)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ElfDwarfMultiQuest)});
		this.buildingPos = new Vector2(13f, 12f);
	}
}
