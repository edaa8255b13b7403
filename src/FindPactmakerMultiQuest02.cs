using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The second step towards the Pactmaker: the first trace and five gods.
/// </summary>
public class FindPactmakerMultiQuest02 : MultiQuestBase
{
    public FindPactmakerMultiQuest02()
    {
        requiredQuests.Add(typeof(FindPactmakerQuest01));
        AddGodQuests();
        numberNeeded = 6;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerQuest02));
    }
}
