using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The first step towards the Pactmaker, once enough gods are known.
/// </summary>
public class FindPactmakerMultiQuest01 : MultiQuestBase
{
    public FindPactmakerMultiQuest01()
    {
        requiredQuests.Add(typeof(FindGodsMultiQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerQuest01));
    }
}
