using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After the rock garden the oasis is found: its dungeon and quest appear.
/// </summary>
public class BonusOasisMultiQuest : MultiQuestBase
{
    public BonusOasisMultiQuest()
    {
        requiredQuests.Add(typeof(RockGardenQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(OasisDungeon_Building));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(OasisQuest01));
    }
}
