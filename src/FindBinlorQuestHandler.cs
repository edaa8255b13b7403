/// <summary>
/// Completes its quest when Binlor's altar is found in the dungeon (FindBinlorEvent, raised by the quest's set piece).
/// </summary>
public class FindBinlorQuestHandler : QuestHandlerBase
{
    public FindBinlorQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindBinlorEvent));
    }

    public virtual void ProcessGameEvent(FindBinlorEvent _event)
    {
        parentQuest.Complete = true;
    }
}
