/*
 * Base for the advisor tutorial quests: it makes them hidden and active, names
 * AdvisorTutorialQuestHandler as their handler type, marks handsShown when the addition toast
 * runs, and queues a UIAnimationEndedEvent before base completion.
 */
using UnityEngine;

public class AdvisorTutorialBaseQuest : QuestBase
{
    public bool handsShown;

    public AdvisorTutorialBaseQuest()
    {
        hidden = true;
        active = true;
        questHandlerType = typeof(AdvisorTutorialQuestHandler);
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        handsShown = true;
    }

    public override void DoCompletion()
    {
        EventManager.AddEvent(new UIAnimationEndedEvent()) ;
        base.DoCompletion();
    }
}
