/*
 * A hidden gate quest with IckSwampQuest01 as its only required quest and numberNeeded 1. When it
 * completes, it queues GorgonClassQuest.
 */
using UnityEngine;

public class GorgonClassQuestIntro : MultiQuestBase
{
    public GorgonClassQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(IckSwampQuest01));

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(GorgonClassQuest) });
        // The name and description are literal strings, not TextManager lookups.
        name = "GORGON CLASS QUEST INTRO";
        description = "UNLOCK THE VICIOUS NAGA CITY";
    }
}
