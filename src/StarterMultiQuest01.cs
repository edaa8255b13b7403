using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Once the orcs are found, their quarter can be built: queues its building quest.
/// </summary>
public class StarterMultiQuest01 : MultiQuestBase
{
    public StarterMultiQuest01()
    {
        requiredQuests.Add(typeof(FindOrcsQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(OrcBuildQuest1));
    }
}
