using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Six gods found, six puzzle packs at the explorers: the sokoban pack follows.
/// </summary>
public class Get6PuzzlesMultiQuest : MultiQuestBase
{
    public Get6PuzzlesMultiQuest()
    {
        AddGodQuests();
        numberNeeded = 6;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));
    }
}
