using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Four of the gods found: the Pactmaker's trail opens.
/// </summary>
public class FindGodsMultiQuest : MultiQuestBase
{
    public FindGodsMultiQuest()
    {
        AddGodQuests();
        numberNeeded = 4;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerMultiQuest01));
    }
}
