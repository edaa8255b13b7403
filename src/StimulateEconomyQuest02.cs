/*
 * A visible victory quest tied to GnomeDungeon through dungeonType. It delegates to
 * StimulateEconomyQuestHandler and pays a reward of 100. On completion it finishes
 * TaskUnlockQuest, spawns DwarfHome_lvl0 and queues two follow-up quests.
 */
using UnityEngine;

public class StimulateEconomyQuest02 : VictoryQuestBase
{

    public StimulateEconomyQuest02()
    {
        active = true;
        hidden = false;
        dungeonType = typeof(GnomeDungeon);
        questHandlerType = typeof(StimulateEconomyQuestHandler);

        name = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Description");

        reward = 100;

        // TaskUnlockQuest is completed through QuestCompleteWithoutRewardEvent rather than
        // QuestCompleteEvent.
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(TaskUnlockQuest) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(DwarfHome_lvl0) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(DwarfBuildQuest1) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfDwarfMultiQuest) });

        buildingPos = new Vector2(7.5f, 12f);
    }
}
