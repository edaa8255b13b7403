using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After the ruins and the naga, the druids' grove is found: its dungeon and quest appear.
/// </summary>
public class BonusSlimeMultiQuest : MultiQuestBase
{
    public BonusSlimeMultiQuest()
    {
        requiredQuests.Add(typeof(RevenantDungeonQuest01));
        requiredQuests.Add(typeof(FindNagaQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(DruidDungeon_Building));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(DruidQuest01));
    }
}
