using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Four of the gods found: the Pactmaker's trail opens.
/// </summary>
public class FindGodsMultiQuest : MultiQuestBase
{
    public FindGodsMultiQuest()
    {
        requiredQuests.Add(typeof(FindBinlorQuest));
        requiredQuests.Add(typeof(FindDraculQuest));
        requiredQuests.Add(typeof(FindEarthmotherQuest));
        requiredQuests.Add(typeof(FindGlowingGuardianQuest));
        requiredQuests.Add(typeof(FindJehoraQuest));
        requiredQuests.Add(typeof(FindMysteraQuest));
        requiredQuests.Add(typeof(FindTaurogQuest));
        requiredQuests.Add(typeof(FindTikkiTookiQuest));
        numberNeeded = 4;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerMultiQuest01));
    }
}
