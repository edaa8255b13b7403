/// <summary>
/// Completes its quest when the witch is found in the dungeon (FindWitchEvent, raised by talking to the witch in the quest's set piece).
/// </summary>
public class FindWitchQuestHandler : QuestHandlerBase
{
    public FindWitchQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindWitchEvent));
    }

    public virtual void ProcessGameEvent(FindWitchEvent _event)
    {
        parentQuest.Complete = true;
    }
}
