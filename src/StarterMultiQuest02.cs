using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Once the goblins are found, their quarter can be built: queues its building quest.
/// </summary>
public class StarterMultiQuest02 : MultiQuestBase
{
    public StarterMultiQuest02()
    {
        requiredQuests.Add(typeof(FindGoblinsQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(GoblinBuildQuest1));
    }
}
