using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Six gods found, six puzzle packs at the explorers: the sokoban pack follows.
/// </summary>
public class Get6PuzzlesMultiQuest : MultiQuestBase
{
    public Get6PuzzlesMultiQuest()
    {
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
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));
    }
}
