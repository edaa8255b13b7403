using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The third step towards the Pactmaker: the second trace and six gods.
/// </summary>
public class FindPactmakerMultiQuest03 : MultiQuestBase
{
    public FindPactmakerMultiQuest03()
    {
        requiredQuests.Add(typeof(FindPactmakerQuest02));
        AddGodQuests();
        numberNeeded = 7;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerQuest03));
    }
}
