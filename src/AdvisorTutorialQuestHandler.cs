/// <summary>
/// An advisor tutorial added while the save was loading shows its pointing hands once the kingdom
/// is back on its buildings.
/// </summary>
public class AdvisorTutorialQuestHandler : QuestHandlerBase
{
    public AdvisorTutorialQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(SetStateEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        AdvisorTutorialBaseQuest quest = parentQuest as AdvisorTutorialBaseQuest;
        if (quest == null || quest.handsShown || quest.Complete || InfoCarrier.GetInfoCarrier().IsLoading)
            return;

        if (_event.newState == KingdomState.Building || _event.newState == KingdomState.Normal)
            quest.DoAdditionToast();
    }
}
