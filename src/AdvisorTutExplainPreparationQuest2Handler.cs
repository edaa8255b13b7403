/// <summary>
/// The second preparation tutorial shows its pointing hands when the preparations are open.
/// </summary>
public class AdvisorTutExplainPreparationQuest2Handler : QuestHandlerBase
{
    public AdvisorTutExplainPreparationQuest2Handler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(SetStateEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        AdvisorTutorialBaseQuest quest = parentQuest as AdvisorTutorialBaseQuest;
        if (quest == null || quest.handsShown || quest.Complete || InfoCarrier.GetInfoCarrier().IsLoading)
            return;

        if (_event.newState == KingdomState.Preparation)
            quest.DoAdditionToast();
    }
}
