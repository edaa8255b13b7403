/// <summary>
/// Completes its quest when the chemist is found in the dungeon (FindChemistEvent, raised by the quest's set piece).
/// </summary>
public class FindChemistQuestHandler : QuestHandlerBase
{
    public FindChemistQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindChemistEvent));
    }

    public virtual void ProcessGameEvent(FindChemistEvent _event)
    {
        parentQuest.Complete = true;
    }
}
