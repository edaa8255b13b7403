/*
 * Queues a tutorial for choosing a dungeon's race and class as a chain of advisor hand panels,
 * unless an AdvisorTutorialLiveFireQuest is already current, in which case it completes itself at
 * once. The panels are built from the last step (race5, which holds the completion event) back to
 * the first (race1), because each constructor takes the already-built step or list of steps that
 * follows it. Glow events ride in those follow-up lists beside the next panel. Only the intro
 * panel at the head is handed to EventManager; the other panels are only referenced from it.
 */
using UnityEngine;

public class AdvisorTutorial3Quest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorial3Quest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        // Sets handsShown before any panel is built or queued.
        base.DoAdditionToast();

        // One completion event is created and shared: it is race5's follow-up and, on the
        // live-fire path, it is queued directly.
        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(23.7f, 2, 26.0f, 5.0f));
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 1.85f, -1));

        // Last step of the chain; its follow-up is qce itself rather than a list, and it is paired
        // with GoPlayEvent as its wrapped type.
        UIShowAdvisorHandPanelEvent race5 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_RaceClass_Message05"), new Vector3(1, 1, -1), new TypeWrapper(typeof(GoPlayEvent)), qce, new TypeWrapper(this.GetType()));


        UISetPlayButtonGlowEvent race4_alt = new UISetPlayButtonGlowEvent();

        // Each step gets new lists, so no two steps share the same highlight or arrow list.
        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(0, 0, 20, 15));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(11, 10.5f, 1));

        // race4 is paired with ClassChoiceEvent; its follow-up list holds race5 and the
        // play-button glow event.
        UIShowAdvisorHandPanelEvent race4 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_RaceClass_Message04_alt"), new Vector3(1, 1, -1), new TypeWrapper(typeof(ClassChoiceEvent)), new System.Collections.Generic.List<GameEvent>() { race5, race4_alt }, new TypeWrapper(this.GetType()));

        UISetClassButtonsGlowEvent race3_alt = new UISetClassButtonsGlowEvent();

        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(0, 15.0f, 20, 18));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(11, 15.0f, 1));

        // race3 is paired with RaceChoiceEvent; its follow-up list holds race4 and the
        // class-button glow event.
        UIShowAdvisorHandPanelEvent race3 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_RaceClass_Message03"), new Vector3(1, 1, -1), new TypeWrapper(typeof(RaceChoiceEvent)), new System.Collections.Generic.List<GameEvent>() { race4, race3_alt }, new TypeWrapper(this.GetType()));


        UISetRaceButtonsGlowEvent race2_alt = new UISetRaceButtonsGlowEvent();

        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 2, 26.0f, 5.0f));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 2, -1));

        // race2 is paired with SetDungeonEvent; its follow-up list holds race3 and the race-button
        // glow event.
        UIShowAdvisorHandPanelEvent race2 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_RaceClass_Message02"), new Vector3(1, 1, -1), new TypeWrapper(typeof(SetDungeonEvent)), new System.Collections.Generic.List<GameEvent>() { race3, race2_alt }, new TypeWrapper(this.GetType()));


        // Built with false, whereas the intro panel's list builds the same building glow with
        // true; this one travels with race2 in race1's follow-up list.
        BuildingSetGlowEvent highlightEvent = new BuildingSetGlowEvent(typeof(TutorialDungeon03_Building), false);

        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(6, 6f, 8.3f, 8.0f));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(8.5f, 6f, 1));

        // First real step, paired with ShowDungeonInfoEvent.
        UIShowAdvisorHandPanelEvent race1 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_RaceClass_Message01"), new Vector3(1, 1, -1), new TypeWrapper(typeof(ShowDungeonInfoEvent)), new System.Collections.Generic.List<GameEvent>() { race2, highlightEvent }, new TypeWrapper(this.GetType()));

        // Checks every current quest by exact type; once set, the flag stays true, and the loop
        // does not stop early.
        bool showInstead = false;        
        foreach (QuestBase qb in KingdomManager.questManager.CurrentQuests)
        {
            if (qb.GetType() == typeof(AdvisorTutorialLiveFireQuest))
            {
                showInstead = true;
            }
        }

        // When the live-fire quest is current, none of the panels are queued and qce goes out
        // alone.
        if (showInstead)
        {
            EventManager.AddEvent(qce);
        }
        else
        {
            highlights = new System.Collections.Generic.List<Vector4>();
            arrows = new System.Collections.Generic.List<Vector3>();

            // Intro panel with no highlights or arrows and a default TypeWrapper; its follow-up
            // list starts the chain at race1 and turns the dungeon glow on with true.
            EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_Intro_Longer"), new Vector3(1, 1, -1), new TypeWrapper(), new System.Collections.Generic.List<GameEvent>() { race1, new BuildingSetGlowEvent(typeof(TutorialDungeon03_Building), true) }, new TypeWrapper(this.GetType())));
        }


    }
}
