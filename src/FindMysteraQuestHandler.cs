/// <summary>
/// Completes its quest when Mystera Annur's altar is found in the dungeon (FindMysteraEvent, raised by the quest's set piece).
/// </summary>
public class FindMysteraQuestHandler : QuestHandlerBase
{
    public FindMysteraQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindMysteraEvent));
    }

    public virtual void ProcessGameEvent(FindMysteraEvent _event)
    {
        parentQuest.Complete = true;
    }
}
