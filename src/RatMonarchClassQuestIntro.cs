/*
 * A hidden gate quest with ShiftingDungeonQuest01 as its only required quest and numberNeeded 1.
 * When it completes, it queues RatMonarchClassQuest. It is itself queued by TownCrierQuest.
 */
using UnityEngine;

public class RatMonarchClassQuestIntro : MultiQuestBase
{
    public RatMonarchClassQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(ShiftingDungeonQuest01));

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(RatMonarchClassQuest) });
        name = "RAT MONARCH CLASS QUEST INTRO";
        description = "UNLOCK THE VICIOUS DEMONIC LIBRARY";
    }
}
