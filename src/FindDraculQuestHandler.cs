/// <summary>
/// Completes its quest when Dracul's altar is found in the dungeon (FindDraculEvent, raised by the quest's set piece).
/// </summary>
public class FindDraculQuestHandler : QuestHandlerBase
{
    public FindDraculQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindDraculEvent));
    }

    public virtual void ProcessGameEvent(FindDraculEvent _event)
    {
        parentQuest.Complete = true;
    }
}
