/// <summary>
/// Completes its quest when Tikki Tooki's altar is found in the dungeon (FindTikkiTookiEvent, raised by the quest's set piece).
/// </summary>
public class FindTikkiTookiQuestHandler : QuestHandlerBase
{
    public FindTikkiTookiQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindTikkiTookiEvent));
    }

    public virtual void ProcessGameEvent(FindTikkiTookiEvent _event)
    {
        parentQuest.Complete = true;
    }
}
