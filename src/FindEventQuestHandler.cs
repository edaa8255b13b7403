using System;

/// <summary>
/// Completes a quest to find a people when the dungeon raises its event (FindOrcsEvent for
/// FindOrcsQuest, and so on).
/// </summary>
public class FindEventQuestHandler : QuestHandlerBase
{
    public FindEventQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        Type questType = _parentQuest.GetType();
        if (questType == typeof(FindOrcsQuest))
            typeList.Add(typeof(FindOrcsEvent));
        else if (questType == typeof(FindGoblinsQuest))
            typeList.Add(typeof(FindGoblinsEvent));
        else if (questType == typeof(FindNagaQuest))
            typeList.Add(typeof(FindNagaEvent));
    }

    public virtual void ProcessGameEvent(FindOrcsEvent _event)
    {
        parentQuest.Complete = true;
    }

    public virtual void ProcessGameEvent(FindGoblinsEvent _event)
    {
        parentQuest.Complete = true;
    }

    public virtual void ProcessGameEvent(FindNagaEvent _event)
    {
        parentQuest.Complete = true;
    }
}
