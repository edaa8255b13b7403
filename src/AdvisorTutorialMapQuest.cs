/*
 * Prompts the player to enter the map by showing one advisor panel paired with MapEnteredEvent
 * that sets the Tavern glowing when shown. Its follow-up list completes this quest and sends the
 * Tavern glow with false. If the kingdom is already in the Map state, only the completion event is
 * queued. The constructor registers the queueing of AdvisorTutorialMapQuest_2 as a completion
 * event.
 */
using UnityEngine;

public class AdvisorTutorialMapQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorialMapQuest()
    {
        hidden = true;
        active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AdvisorTutorialMapQuest_2) });

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        BuildingSetGlowEvent highlightEvent = new BuildingSetGlowEvent(typeof(Tavern), false);
        
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(14.6f, 7.0f, 1));
        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(11.5f, 7, 15.0f, 10.0f));

        UIShowAdvisorHandPanelEvent ui0 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message01"), new Vector3(1, 1, 1), new TypeWrapper(typeof(MapEnteredEvent)), new System.Collections.Generic.List<GameEvent>() { qce, highlightEvent }, new TypeWrapper(this.GetType()));
        // The true glow is sent when the panel is shown; the false version rides in the follow-up
        // list with qce.
        ui0.onShowFireEventList = new System.Collections.Generic.List<GameEvent>() { new BuildingSetGlowEvent(typeof(Tavern), true)};

        // The panel is only needed when the kingdom is not already on the map.
        if (KingdomManager.kingdom.CurrentState != KingdomState.Map)
        {
            EventManager.AddEvent(ui0);
        }
        else
        {
            EventManager.AddEvent(qce);
        }
    }
}
