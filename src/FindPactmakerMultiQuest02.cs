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
        requiredQuests.Add(typeof(FindBinlorQuest));
        requiredQuests.Add(typeof(FindDraculQuest));
        requiredQuests.Add(typeof(FindEarthmotherQuest));
        requiredQuests.Add(typeof(FindGlowingGuardianQuest));
        requiredQuests.Add(typeof(FindJehoraQuest));
        requiredQuests.Add(typeof(FindMysteraQuest));
        requiredQuests.Add(typeof(FindTaurogQuest));
        requiredQuests.Add(typeof(FindTikkiTookiQuest));
        numberNeeded = 6;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerQuest02));
    }
}
