/// <summary>
/// Completes its quest when the crusader is found in the dungeon (FindCrusaderEvent, raised by the quest's set piece).
/// </summary>
public class FindCrusaderQuestHandler : QuestHandlerBase
{
    public FindCrusaderQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindCrusaderEvent));
    }

    public virtual void ProcessGameEvent(FindCrusaderEvent _event)
    {
        parentQuest.Complete = true;
    }
}
