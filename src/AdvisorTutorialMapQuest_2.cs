/*
 * Walks the player through the map screen with a chain of advisor panels. First comes ui1, paired
 * with ShowQuestInfoEvent, with two highlights; then pop0, paired with SetDungeonEvent; then six
 * text panels, pop1 to pop6, which end in this quest's completion. If the kingdom is not in the
 * Map state, a first panel paired with MapEnteredEvent is put in front, with its Tavern glow, so
 * the chain starts there. The steps are built last to first because each constructor takes its
 * built follow-up, and only the head is queued.
 */
using UnityEngine;

public class AdvisorTutorialMapQuest_2 : AdvisorTutorialBaseQuest
{
    public AdvisorTutorialMapQuest_2()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        var arrows = new System.Collections.Generic.List<Vector3>();

        // pop1 to pop6 all use default TypeWrappers and empty highlight lists; only their arrows
        // differ, with y falling from 15.5 on pop2 to 1.9 on pop6.
        arrows.Add(new Vector3(16, 1.9f, -1));
        
        // pop6 is the last panel, and qce is its only follow-up.
        UIShowAdvisorHandPanelEvent pop6 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message09"), new Vector3(1, 1, -1), new TypeWrapper(), qce, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();

        arrows.Add(new Vector3(16, 3, -1));

        UIShowAdvisorHandPanelEvent pop5 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message08"), new Vector3(1, 1, -1), new TypeWrapper(), pop6, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();

        arrows.Add(new Vector3(16, 8.5f, -1));
        UIShowAdvisorHandPanelEvent pop4 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message07"), new Vector3(1, 1, -1), new TypeWrapper(), pop5, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 13.5f, -1));
        UIShowAdvisorHandPanelEvent pop3 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message06"), new Vector3(1, 1, -1), new TypeWrapper(), pop4, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 15.5f, -1));

        // In touch mode the _mobile key replaces the default before pop2 is built.
        string str = TextManager.getTextManager().GetText("Advisor_MapTutorial_Message05");
        if (Controls.TouchMode)
        {
            str = TextManager.getTextManager().GetText("Advisor_MapTutorial_Message05_mobile");
        }
        UIShowAdvisorHandPanelEvent pop2 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str, new Vector3(1, 1, -1), new TypeWrapper(), pop3, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();

        string str1 = TextManager.getTextManager().GetText("Advisor_MapTutorial_Message04");
        if (Controls.TouchMode)
        {
            str1 = TextManager.getTextManager().GetText("Advisor_MapTutorial_Message04_mobile");
        }
        // pop1 has neither highlights nor arrows.
        UIShowAdvisorHandPanelEvent pop1 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str1, new Vector3(1, 1, -1), new TypeWrapper(), pop2, new TypeWrapper(this.GetType()));
        
        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 2, 26.0f, 5.0f));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 2, -1));

        // pop0 is the only panel in the pop chain that has a non-default wrapped type,
        // SetDungeonEvent.
        UIShowAdvisorHandPanelEvent pop0 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message03"), new Vector3(1, 1, -1), new TypeWrapper(typeof(SetDungeonEvent)), pop1, new TypeWrapper(this.GetType()));

        // These glow events take the quest types StimulateEconomyQuest and StimulateEconomyQuest02
        // as their type argument; the false versions go in ui1's follow-up list and the true
        // versions in its onShowFireEventList.
        BuildingSetGlowEvent taxiEvent = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest), false);
        BuildingSetGlowEvent noxEvent = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest02), false);

        arrows = new System.Collections.Generic.List<Vector3>();

        // Two arrows and two highlights are listed in the same order.
        arrows.Add(new Vector3(1, 11, -1));
        arrows.Add(new Vector3(7.5f, 7, -1));

        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(5.6f, 12f, 6.6f, 13f));
        highlights.Add(new Vector4(12.1f, 7.8f, 13.1f, 8.8f));
        // ui1 is positioned with y 17 and z 1, and its follow-up list starts the pop chain at
        // pop0.
        UIShowAdvisorHandPanelEvent ui1 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message02"), new Vector3(1, 17, 1), new TypeWrapper(typeof(ShowQuestInfoEvent)), new System.Collections.Generic.List<GameEvent>() {pop0, taxiEvent, noxEvent }, new TypeWrapper(this.GetType()));
        
        // highlightEvent0 is used only on the branch below that prepends the map-entry panel.
        BuildingSetGlowEvent highlightEvent0 = new BuildingSetGlowEvent(typeof(Tavern), false);
        BuildingSetGlowEvent taxiEvent1 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest), true);
        BuildingSetGlowEvent noxEvent1 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest02), true);
        ui1.onShowFireEventList = new System.Collections.Generic.List<GameEvent>() { taxiEvent1, noxEvent1 };

        // Already on the map: the chain starts at ui1 and the Tavern step is skipped.
        if(KingdomManager.kingdom.CurrentState == KingdomState.Map)
        {
            EventManager.AddEvent(ui1);
        }
        else
        {
            arrows = new System.Collections.Generic.List<Vector3>();

            arrows.Add(new Vector3(14.6f, 7.0f, 1));
            highlights = new System.Collections.Generic.List<Vector4>();
            highlights.Add(new Vector4(11.5f, 7f, 15.0f, 10.0f));

            // This panel has the same text, highlight and arrow as AdvisorTutorialMapQuest's
            // panel, but its follow-up is ui1 rather than the completion event.
            UIShowAdvisorHandPanelEvent ui0 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message01"), new Vector3(1, 1, 1), new TypeWrapper(typeof(MapEnteredEvent)), new System.Collections.Generic.List<GameEvent>() { ui1, highlightEvent0 }, new TypeWrapper(this.GetType()));
            ui0.onShowFireEventList = new System.Collections.Generic.List<GameEvent>() { new BuildingSetGlowEvent(typeof(Tavern), true) };

            EventManager.AddEvent(ui0);
        }
    }
}
