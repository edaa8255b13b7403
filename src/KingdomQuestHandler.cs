using System;
using System.Collections.Generic;

/// <summary>
/// The quests' life in the kingdom: added (with their handler, marker and toast), queued until
/// the current completions are done, completed (their completion events, toast and reward), and
/// brought back from a run.
/// </summary>
public class KingdomQuestHandler : GameEventHandler
{
    public KingdomQuestHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(QuestAddEvent));
        typeList.Add(typeof(QuestCompleteEvent));
        typeList.Add(typeof(QuestCompleteWithoutRewardEvent));
        typeList.Add(typeof(QuestQueueEvent));
        typeList.Add(typeof(QuestUpdateEvent));
        typeList.Add(typeof(ProcessQuestsEvent));
        typeList.Add(typeof(SetQuestEvent));
        typeList.Add(typeof(SetQuestStatusEvent));
        typeList.Add(typeof(SetQuestSelectionEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
    }

    private static bool Loading
    {
        get { return InfoCarrier.GetInfoCarrier().IsLoading; }
    }

    /// <summary>
    /// Makes a quest current: its handler starts watching, a shown quest gets its map marker, and
    /// its toast appears. A quest already current or complete is left alone.
    /// </summary>
    public virtual void ProcessGameEvent(QuestAddEvent _event)
    {
        Type questType = _event.questType == null ? null : _event.questType.Type;
        QuestManager questManager = KingdomManager.questManager;
        if (questType == null || questManager.IsKnown(questType))
            return;

        QuestBase quest = InstanceBuilder.Build(questType) as QuestBase;
        if (quest == null)
            return;

        questManager.QueuedQuests.Remove(questType);
        questManager.CurrentQuests.Add(quest);

        if (quest.QuestHandlerType != null)
        {
            GameEventHandler handler = InstanceBuilder.Build(quest.QuestHandlerType, new object[] { quest }) as GameEventHandler;
            if (handler != null)
            {
                quest.Handler = handler;
                EventManager.AddHandler(handler);
            }
        }

        if (!quest.Hidden)
        {
            QuestBuildingBase marker = new QuestBuildingBase(quest, quest.BuildingPos);
            marker.SetupQuestBuilding();
        }

        if (!Loading)
            quest.DoAdditionToast();

        KingdomManager.AddSaveEvent(_event);

        // Quests that are already met (a building that stands, quests already done) complete at once.
        EventManager.AddEventAtEndOfQueue(new MultiQuestRefreshEvent());

        if (!Loading)
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
    }

    public virtual void ProcessGameEvent(QuestCompleteEvent _event)
    {
        CompleteQuest(_event, _event.questType == null ? null : _event.questType.Type, true);
    }

    public virtual void ProcessGameEvent(QuestCompleteWithoutRewardEvent _event)
    {
        CompleteQuest(_event, _event.questType == null ? null : _event.questType.Type, false);
    }

    /// <summary>
    /// Completes a quest once: its handler stops and it moves to the complete quests. With a reward
    /// its completion events fire and the reward is paid and its toast shown; without, it is only
    /// retired (a quest another made needless).
    /// </summary>
    private void CompleteQuest(GameEvent _event, Type _questType, bool _reward)
    {
        QuestManager questManager = KingdomManager.questManager;
        if (_questType == null || questManager.CompleteQuests.Contains(_questType))
            return;

        QuestBase quest = questManager.GetCurrentQuest(_questType);
        if (quest == null)
            quest = InstanceBuilder.Build(_questType) as QuestBase;
        if (quest == null)
            return;

        if (quest.Handler != null)
        {
            EventManager.RemoveHandler(quest.Handler);
            quest.Handler = null;
        }
        questManager.CurrentQuests.Remove(quest);
        questManager.CompleteQuests.Add(_questType);
        quest.Complete = true;

        if (quest.QuestBuilding != null)
            quest.QuestBuilding.Demolish();

        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null && InfoCarrier.GetInfoCarrier().ActiveQuest.GetType() == _questType)
            InfoCarrier.GetInfoCarrier().ActiveQuest = null;

        if (_reward)
            quest.DoCompletion();

        if (_reward && !Loading)
        {
            quest.DoCompletionToast();

            if (quest.Reward > 0)
            {
                KingdomManager.kingdom.RewardPot.goldEarned += quest.Reward;
                EventManager.AddEventAtEndOfQueue(new GrantRewardsEvent());
            }
        }

        KingdomManager.AddSaveEvent(_event);

        if (!Loading)
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("QuestComplete", _questType.ToString(), 1));
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
        }
    }

    /// <summary>
    /// A queued quest is added once the completions in progress are done.
    /// </summary>
    public virtual void ProcessGameEvent(QuestQueueEvent _event)
    {
        QuestManager questManager = KingdomManager.questManager;
        if (_event.questType == null || questManager.IsKnown(_event.questType) || questManager.QueuedQuests.Contains(_event.questType))
            return;

        questManager.QueuedQuests.Add(_event.questType);
        EventManager.AddEventAtEndOfQueue(new ProcessQuestsEvent());
    }

    /// <summary>
    /// Brings back what the run did to the quests: a quest it completed is complete here too. A
    /// hero who died keeps only the completions that are locked in, unless the run was won (the
    /// first tutorial's goat wins it as it kills the hero).
    /// </summary>
    public virtual void ProcessGameEvent(QuestUpdateEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        bool survived = info.ScoreData.survival || info.ScoreData.victory;

        if (info.QuestData != null)
        {
            foreach (QuestBase runQuest in info.QuestData)
            {
                if (!runQuest.Complete || (!survived && !runQuest.LockCompletion))
                    continue;

                QuestBase quest = KingdomManager.questManager.GetCurrentQuest(runQuest.GetType());
                if (quest != null)
                {
                    quest.LockCompletion = runQuest.LockCompletion;
                    quest.Complete = true;
                }
            }
        }
        info.QuestData = new List<QuestBase>();
    }

    /// <summary>
    /// Completes every quest whose handler has set it complete, then adds the queued quests. The
    /// quest completion state ends with the kingdom back to normal.
    /// </summary>
    public virtual void ProcessGameEvent(ProcessQuestsEvent _event)
    {
        QuestManager questManager = KingdomManager.questManager;

        foreach (QuestBase quest in new List<QuestBase>(questManager.CurrentQuests))
        {
            if (quest.Complete)
                EventManager.AddEvent(new QuestCompleteEvent(quest.GetType()));
        }

        foreach (Type queued in new List<Type>(questManager.QueuedQuests))
            EventManager.AddEventAtEndOfQueue(new QuestAddEvent(queued));

        if (KingdomManager.kingdom.CurrentState == KingdomState.QuestCompletion && !Loading)
            EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.Normal));
    }

    /// <summary>
    /// Takes on a quest: with a single dungeon for it, that dungeon is chosen; otherwise the map
    /// opens to choose one.
    /// </summary>
    public virtual void ProcessGameEvent(SetQuestEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.ActiveQuest = _event.quest;
        if (_event.quest == null)
            return;

        List<Type> dungeons = KingdomManager.questManager.GetViableDungeons(_event.quest);
        DungeonBuildingBase onlyDungeon = null;
        if (dungeons.Count == 1 && dungeons[0] != null)
            onlyDungeon = KingdomManager.kingdom.GetDungeon(dungeons[0]);

        if (onlyDungeon != null)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
            EventManager.AddEvent(new SetDungeonEvent(onlyDungeon.Dungeon, onlyDungeon.Name, false));
        }
        else
        {
            if (info.Dungeon != null && !dungeons.Contains(info.Dungeon))
                info.Dungeon = null;
            EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
        }
    }

    public virtual void ProcessGameEvent(SetQuestStatusEvent _event)
    {
        if (_event.quest != null)
            _event.quest.Active = _event.status;
    }

    public virtual void ProcessGameEvent(SetQuestSelectionEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        if (_event.status)
            info.ActiveQuest = _event.quest;
        else if (info.ActiveQuest == _event.quest)
            info.ActiveQuest = null;
    }

    /// <summary>
    /// After a save has replayed, the quests it left complete or queued are dealt with.
    /// </summary>
    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new ProcessQuestsEvent());
    }
}
