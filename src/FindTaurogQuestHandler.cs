/// <summary>
/// Completes its quest when Taurog's altar is found in the dungeon (FindTaurogEvent, raised by the quest's set piece).
/// </summary>
public class FindTaurogQuestHandler : QuestHandlerBase
{
    public FindTaurogQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindTaurogEvent));
    }

    public virtual void ProcessGameEvent(FindTaurogEvent _event)
    {
        parentQuest.Complete = true;
    }
}
