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
        requiredQuests.Add(typeof(FindBinlorQuest));
        requiredQuests.Add(typeof(FindDraculQuest));
        requiredQuests.Add(typeof(FindEarthmotherQuest));
        requiredQuests.Add(typeof(FindGlowingGuardianQuest));
        requiredQuests.Add(typeof(FindJehoraQuest));
        requiredQuests.Add(typeof(FindMysteraQuest));
        requiredQuests.Add(typeof(FindTaurogQuest));
        requiredQuests.Add(typeof(FindTikkiTookiQuest));
        numberNeeded = 7;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindPactmakerQuest03));
    }
}
