using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the quests: the current ones (each with its handler) and the types completed by this
/// profile. In the kingdom the quest events fill it; in the dungeon SetupDungeonQuests takes the
/// quests the kingdom sent with the run.
/// </summary>
public class QuestManager : MonoBehaviour
{
    // The completed quests belong to the profile, not to a scene: the dungeon reads the kingdom's.
    private static List<Type> completeQuests = new List<Type>();

    private List<QuestBase> currentQuests = new List<QuestBase>();
    private List<Type> queuedQuests = new List<Type>();

    public List<Type> CompleteQuests
    {
        get { return completeQuests; }
    }

    public List<QuestBase> CurrentQuests
    {
        get { return currentQuests; }
    }

    /// <summary>
    /// Quests waiting to be added once the current completions are done (QuestQueueEvent).
    /// </summary>
    public List<Type> QueuedQuests
    {
        get { return queuedQuests; }
    }

    /// <summary>
    /// Forgets every quest; a kingdom being loaded starts from nothing.
    /// </summary>
    public void Clear()
    {
        completeQuests.Clear();
        currentQuests.Clear();
        queuedQuests.Clear();
    }

    public QuestBase GetCurrentQuest(Type _questType)
    {
        foreach (QuestBase quest in currentQuests)
        {
            if (quest.GetType() == _questType)
                return quest;
        }
        return null;
    }

    public bool IsKnown(Type _questType)
    {
        return completeQuests.Contains(_questType) || GetCurrentQuest(_questType) != null;
    }

    /// <summary>
    /// Registers the handlers of the run's quests in the dungeon, so the run can complete them.
    /// </summary>
    public void SetupDungeonQuests(List<QuestBase> _quests)
    {
        currentQuests = new List<QuestBase>();
        if (_quests == null)
            return;

        foreach (QuestBase quest in _quests)
        {
            currentQuests.Add(quest);
            if (quest.Complete || !quest.Active || quest.QuestHandlerType == null)
                continue;

            GameEventHandler handler = InstanceBuilder.Build(quest.QuestHandlerType, new object[] { quest }) as GameEventHandler;
            if (handler != null)
            {
                quest.Handler = handler;
                EventManager.AddHandler(handler);
            }
        }
    }

    /// <summary>
    /// The dungeons a quest can be done in: its own dungeon and those of its DungeonList. Never
    /// empty: a quest with no dungeon gives a single null entry.
    /// </summary>
    public List<Type> GetViableDungeons(QuestBase _quest)
    {
        List<Type> dungeons = new List<Type>();
        if (_quest != null)
        {
            if (_quest.Dungeon != null)
                dungeons.Add(_quest.Dungeon);
            foreach (Type dungeon in _quest.DungeonList.Keys)
            {
                if (!dungeons.Contains(dungeon))
                    dungeons.Add(dungeon);
            }
        }

        if (dungeons.Count == 0)
            dungeons.Add(null);

        return dungeons;
    }

    /// <summary>
    /// The quest's classes that still count in the dungeon: a class that has already won it
    /// escaped is no use to a quest asking for different classes.
    /// </summary>
    public List<Type> GetViableClasses(QuestBase _quest, Type _dungeonType)
    {
        List<Type> classes = new List<Type>();
        if (_quest == null)
            return classes;

        List<Type> wonClasses = new List<Type>();
        VictoryQuestBase victoryQuest = _quest as VictoryQuestBase;
        if (victoryQuest != null && victoryQuest.minClassCount > 0 && KingdomManager.KingdomExists)
        {
            DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(_dungeonType);
            if (dungeon != null)
            {
                foreach (DungeonRunSaveData run in dungeon.DungeonRuns)
                {
                    if (run.Victory && run.Escape && run.Class != null && run.Class.Type != null && !wonClasses.Contains(run.Class.Type))
                        wonClasses.Add(run.Class.Type);
                }
            }
        }

        foreach (Type playerClass in _quest.classList)
        {
            if (!wonClasses.Contains(playerClass))
                classes.Add(playerClass);
        }
        return classes;
    }

    /// <summary>
    /// The shown, unfinished quests that can be done in the given dungeon.
    /// </summary>
    public List<QuestBase> GetViableQuests(DungeonBuildingBase _dungeon)
    {
        List<QuestBase> quests = new List<QuestBase>();
        if (_dungeon == null || _dungeon.Dungeon == null)
            return quests;

        Type dungeonType = _dungeon.Dungeon.GetType();
        foreach (QuestBase quest in currentQuests)
        {
            if (quest.Hidden || quest.Complete || !quest.Active)
                continue;
            if (GetViableDungeons(quest).Contains(dungeonType))
                quests.Add(quest);
        }
        return quests;
    }
}
