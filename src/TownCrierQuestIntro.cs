/*
 * A hidden victory quest with no dungeon goals set here. On completion it queues TownCrierQuest.
 */
using UnityEngine;

public class TownCrierQuestIntro : VictoryQuestBase
{
    public TownCrierQuestIntro()
    {
        hidden = true;
        active = true;
       
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TownCrierQuest) });
        name = "TOWN CRIER STONE QUEST";
        description = "BEAT ANY DUNGEON AFTER REACHING 5 TROPHIES";
    }
}
