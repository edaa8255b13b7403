/*
 * A hidden gate quest with SteelHallQuest02 as its only required quest and numberNeeded 1. When it
 * completes, it queues VampireClassQuest.
 */
using UnityEngine;

public class VampireClassQuestIntro : MultiQuestBase
{
    public VampireClassQuestIntro()
    {
        active = true;
        hidden = true;
        numberNeeded = 1;

        requiredQuests.Add(typeof(SteelHallQuest02));

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(VampireClassQuest) });
        // The name and description are literal strings, not TextManager lookups.
        name = "VAMPIRE CLASS QUEST INTRO";
        description = "UNLOCK THE VICIOUS VAMPIRE CRYPT";
    }
}
