/*
 * Completes the parent quest when the kingdom enters QuestCompletion. It collects the runs of the
 * quest's dungeons, from both the dungeon buildings and the unattached runs, and checks each run
 * in turn. A run counts when it was won and escaped, carries the quest's badge, and matches the
 * quest's race and class lists.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Completes an accolade quest once one of its dungeons has been won, escaped, with the quest's
/// badge (and by one of its races and classes, when it names them).
/// </summary>
public class AccoladeQuestHandler : QuestHandlerBase
{
    public AccoladeQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(SetStateEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        // Any other state, or a quest that is already complete, is left alone.
        if (_event.newState != KingdomState.QuestCompletion || parentQuest.Complete)
            return;

        // With no accolade, or one that does not build to an AccoladeBase, the badge stays None
        // and no badge test is made.
        AccoladesEnum badge = AccoladesEnum.None;
        if (parentQuest.Accolade != null)
        {
            AccoladeBase accolade = InstanceBuilder.Build(parentQuest.Accolade) as AccoladeBase;
            if (accolade != null)
                badge = accolade.FlagEnum;
        }

        // An empty list, from no keyed dungeons and no single Dungeon, lets every dungeon's runs
        // count.
        List<Type> dungeons = new List<Type>(parentQuest.DungeonList.Keys);
        if (parentQuest.Dungeon != null)
            dungeons.Add(parentQuest.Dungeon);

        List<DungeonRunSaveData> runs = new List<DungeonRunSaveData>();
        foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
        {
            if (dungeons.Count == 0 || dungeons.Contains(dungeonBuilding.DungeonType))
                runs.AddRange(dungeonBuilding.DungeonRuns);
        }
        foreach (DungeonRunSaveData run in KingdomManager.kingdom.UnattachedRuns)
        {
            // Unattached runs with no dungeon type are skipped even when any dungeon counts.
            if (run.DungeonType.Type != null && (dungeons.Count == 0 || dungeons.Contains(run.DungeonType.Type)))
                runs.Add(run);
        }

        foreach (DungeonRunSaveData run in runs)
        {
            if (!run.Victory || !run.Escape)
                continue;
            // Every bit of the badge must be set. For example, badge Potion (2) with run badges 6
            // gives 6 & 2 = 2, which passes; run badges 4 give 0, which fails.
            if (badge != AccoladesEnum.None && ((AccoladesEnum)run.Badges & badge) != badge)
                continue;
            if (parentQuest.raceList.Count > 0 && !parentQuest.raceList.Contains(run.Race.Type))
                continue;
            if (parentQuest.classList.Count > 0 && !parentQuest.classList.Contains(run.Class.Type))
                continue;

            // The first matching run completes the quest, and the rest go unchecked.
            parentQuest.Complete = true;
            break;
        }
    }
}
