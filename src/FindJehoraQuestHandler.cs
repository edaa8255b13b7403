/// <summary>
/// Completes its quest when Jehora Jeheyu's altar is found in the dungeon (FindJehoraEvent, raised by the quest's set piece).
/// </summary>
public class FindJehoraQuestHandler : QuestHandlerBase
{
    public FindJehoraQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindJehoraEvent));
    }

    public virtual void ProcessGameEvent(FindJehoraEvent _event)
    {
        parentQuest.Complete = true;
    }
}
