/*
 * A hidden building quest over Alchemist_lvl1 and Alchemist_lvl2 with anyOneBuilding set.
 * Completing it queues HalfDragonQuestIntro, VampireClassQuestIntro and GorgonClassQuestIntro, and
 * each of those queues its own class quest in turn.
 */
using UnityEngine;

public class MonsterClassQuestIntro : BuildingQuestBase
{
    public MonsterClassQuestIntro()
    {
        buildings.Add(typeof(Alchemist_lvl1));
        buildings.Add(typeof(Alchemist_lvl2));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        // The three intros are queued in the order listed here. Each then waits on its own
        // required quest.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(HalfDragonQuestIntro) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(VampireClassQuestIntro) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(GorgonClassQuestIntro) });
        name = "ALL MONSTER CLASS QUESTS START HERE";
        description = "HAVE AN ALCHEMIST BUILDING";
    }


}
