/// <summary>
/// Completes its quest when the Glowing Guardian's trial ends in the dungeon (FindGlowingGuardianEndEvent, raised by the quest's set piece).
/// </summary>
public class FindGlowingGuardianQuestHandler : QuestHandlerBase
{
    public FindGlowingGuardianQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindGlowingGuardianEndEvent));
    }

    public virtual void ProcessGameEvent(FindGlowingGuardianEndEvent _event)
    {
        parentQuest.Complete = true;
    }
}
