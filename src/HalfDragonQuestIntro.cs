/*
 * A hidden gate quest with LabyrinthQuest01 as its only required quest and numberNeeded 1. When it
 * completes, it queues HalfDragonQuest.
 */
using UnityEngine;

public class HalfDragonQuestIntro : MultiQuestBase
{
    public HalfDragonQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(LabyrinthQuest01));

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(HalfDragonQuest) });
        name = "HALF DRAGON QUEST INTRO";
        description = "UNLOCK THE DRAGON ISLES";
    }
}
