/// <summary>
/// Completes its quest when the tinker is found in the dungeon (FindTinkerEvent, raised by talking to the tinker in the quest's set piece).
/// </summary>
public class FindTinkerQuestHandler : QuestHandlerBase
{
    public FindTinkerQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindTinkerEvent));
    }

    public virtual void ProcessGameEvent(FindTinkerEvent _event)
    {
        parentQuest.Complete = true;
    }
}
