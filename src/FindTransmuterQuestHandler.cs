/// <summary>
/// Completes its quest when the transmuter is found in the dungeon (FindTransmuterEvent, raised by talking to the transmuter in the quest's set piece).
/// </summary>
public class FindTransmuterQuestHandler : QuestHandlerBase
{
    public FindTransmuterQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindTransmuterEvent));
    }

    public virtual void ProcessGameEvent(FindTransmuterEvent _event)
    {
        parentQuest.Complete = true;
    }
}
