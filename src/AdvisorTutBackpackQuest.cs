/*
 * Hidden, active tutorial quest whose addition toast also queues a two-page advisor hand panel
 * with localised backpack tutorial text, where the second page carries this quest's completion
 * event.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutBackpackQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutBackpackQuest()
        :
        base()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        // Completion event for this quest type, passed to page 2 as its chained event.
        QuestCompleteEvent backpackComplete = new QuestCompleteEvent(GetType());


        //Page 2
        List<Vector4> highlightPanelSpriteRects2 = new List<Vector4>();
        List<Vector3> highlightPanelLocations2 = new List<Vector3>();
        highlightPanelLocations2.Add(new Vector3(10.5f, 5.5f, -1f));

        // Page 2 is built before page 1 because page 1 takes it as its chained event, and it is
        // not queued here.
        UIShowAdvisorHandPanelEvent advisorP2 = new UIShowAdvisorHandPanelEvent(
            highlightPanelSpriteRects2, highlightPanelLocations2, TextManager.getTextManager().GetText("Backpack_Tut02"), new Vector3(1, 17, 1), new TypeWrapper(),
            backpackComplete, new TypeWrapper(GetType()));



        //Page 1
        List<Vector4> highlightPanelSpriteRects1 = new List<Vector4>();
        List<Vector3> highlightPanelLocations1 = new List<Vector3>();
        highlightPanelLocations1.Add(new Vector3(10.5f, 5.5f, -1f));


        // Only page 1 goes to the event manager directly, after the base addition toast has run.
        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(
            highlightPanelSpriteRects1, highlightPanelLocations1, TextManager.getTextManager().GetText("Backpack_Tut01"), new Vector3(1, 17, 1), new TypeWrapper(),
            advisorP2, new TypeWrapper(GetType())));
    }

}
