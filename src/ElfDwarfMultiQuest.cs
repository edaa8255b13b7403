using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// With both the elf and dwarf quarters built, the halflings and gnomes move in: their quarters appear and their building quests are queued.
/// </summary>
public class ElfDwarfMultiQuest : MultiQuestBase
{
    public ElfDwarfMultiQuest()
    {
        requiredQuests.Add(typeof(ElfBuildQuest1));
        requiredQuests.Add(typeof(DwarfBuildQuest1));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(HalflingHome_lvl0));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(HalflingBuildQuest1));
        AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(GnomeHome_lvl0));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(GnomeBuildQuest1));
    }
}
