/*
 * Defines hidden advisor tutorial quests. Most of them, in DoAdditionToast, build a chain of
 * UIShowAdvisorHandPanelEvent steps that ends in a QuestCompleteEvent for the quest's own type,
 * then queue the first step on EventManager. Chains are built back to front: the last panel is
 * created first, so each earlier panel can pass it as its onOffEvent, either alone or in a list
 * beside glow events. Several quests read shared state to choose coordinates, text keys or which
 * chain to build: KingdomManager's buildings and quest lists, InfoCarrier loot, and
 * Controls.TouchMode. Highlights are passed as a list of Vector4 UI rectangles and a list of
 * Vector3 world points, and many steps pass one or both lists empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Two-step advisor sequence. The first panel carries a UI rectangle and a world point and makes
/// the adventurers' guild building glow. Its onOffEvent list holds the closing intro panel and the
/// glow-off event.
/// </summary>
public class AdvisorTutChallengeQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutChallengeQuest()
    {
        // Every quest class here sets hidden and active to true and uses the same placeholder name
        // and description. Only AdvisorTutExplainPreparationQuest_2 also sets a questHandlerType.
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        // Each override calls the base DoAdditionToast before it builds its own events.
        base.DoAdditionToast();

        // GetType() returns the runtime class, so the completion event names the concrete quest
        // that built it.
        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        bool hasGuild2 = false;
        // Both glow events target the level 1 guild by default. The loop below retargets them only
        // when a level 2 guild exists.
        GameEvent OffGuild2GlowEvent = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl1), false);
        GameEvent OnGuild2GlowEvent = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl1), true);

        // There is no break, so every AdventurersGuild_lvl2 in the kingdom builds fresh glow
        // events for the same type. Later matches only replace the events with equal ones, and the
        // flag stays true.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.GetType() == typeof(AdventurersGuild_lvl2))
            {
                hasGuild2 = true;
                OffGuild2GlowEvent = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl2), false);
                OnGuild2GlowEvent = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl2), true);
            }
        }

        List<Vector4> highlight2UILocation = new List<Vector4>();
        List<Vector3> highlight2WorldLocation = new List<Vector3>();

        // The single world point moves with the guild level: y is 10 without a level 2 guild and
        // 11.7 with one. The UI list for this step stays empty.
        if (!hasGuild2)
        {
            highlight2WorldLocation.Add(new Vector3(16f, 10f, -1f));
        }
        else
        {
            highlight2WorldLocation.Add(new Vector3(16f, 11.7f, -1f));
        }

        // Final panel in the chain. It names no close event type and passes only completeEvent as
        // its onOffEvent, so the quest's completion sits directly behind this message.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Challenge_Intro01"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        List<Vector4> highlightUILocation = new List<Vector4>();
        highlightUILocation.Add(new Vector4(9f, 9f, 10.8f, 12f));
        List<Vector3> highlightWorldLocation = new List<Vector3>();
        highlightWorldLocation.Add(new Vector3(11f, 10f, 1f));

        // First panel shown. Its closeEvent wraps the UIShowBuildingPanelEvent type. Its
        // onOffEvent list pairs the closing panel with the glow-off event, so the glow-off and the
        // next message are handed over together.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Challenge_Intro00"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(UIShowBuildingPanelEvent)), onOffEvent: new List<GameEvent> { AdvisorPanelEvent2, OffGuild2GlowEvent },
                                    questType: new TypeWrapper(GetType()));

        // The glow-on event is set after construction through onShowFireEventList rather than the
        // constructor. It was picked by the loop above, so it matches the guild level the glow-off
        // event targets.
        AdvisorPanelEvent.onShowFireEventList = new List<GameEvent>() { OnGuild2GlowEvent };
        // Only the head of the chain is queued. The second panel and completeEvent are reachable
        // only through this panel's onOffEvent list.
        EventManager.AddEvent(AdvisorPanelEvent);
    }
}

/// <summary>
/// Three-step advisor sequence. It opens with a panel that has no highlights, then shows one with a
/// UI rectangle and a world point that depends on the guild level, then a closing panel that
/// completes the quest.
/// </summary>
public class AdvisorTutExplainPreparationQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutExplainPreparationQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlight2UILocation = new List<Vector4>();
        List<Vector3> highlight2WorldLocation = new List<Vector3>();

        // Built first because it is the last step. The step before it needs this reference as its
        // onOffEvent.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Preparation_Explain02"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        // Unlike AdvisorTutChallengeQuest, the guild check here changes only the world point's y.
        // No glow events are built.
        bool hasGuild2 = false;

        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.GetType() == typeof(AdventurersGuild_lvl2))
            {
                hasGuild2 = true;
            }
        }

        List<Vector4> highlightUILocation = new List<Vector4>();
        highlightUILocation.Add(new Vector4(21f, 2f, 26f, 5f));

        List<Vector3> highlightWorldLocation = new List<Vector3>();

        // Example: with no AdventurersGuild_lvl2 the point is (16, 3.5, -1). With one it is (16,
        // 8.5, -1).
        if (!hasGuild2)
        {
            highlightWorldLocation.Add(new Vector3(16f, 3.5f, -1f));
        }
        else
        {
            highlightWorldLocation.Add(new Vector3(16f, 8.5f, -1f));
        }

        // Middle step. It is the only panel in this class whose third Vector3 argument has a
        // positive z (1, 1, 1). The others use (1, 1, -1).
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Preparation_Explain01"),
                                    new Vector3(1f, 1f, 1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent2, questType: new TypeWrapper(GetType()));


        List<Vector3> highlight3WorldLocation = new List<Vector3>();
        List<Vector4> highlight3UILocation = new List<Vector4>();

        // Shown first, with both highlight lists empty. Its onOffEvent hands over to the
        // highlighted middle panel.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Preparation_Explain00"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent, questType: new TypeWrapper(GetType()));

        EventManager.AddEvent(AdvisorPanelEvent3);
    }
}

/// <summary>
/// Advisor sequence that points at every building with slots, then at a single world point. On
/// touch input it adds an extra step between the two.
/// </summary>
public class AdvisorTutExplainPreparationQuest_2 : AdvisorTutorialBaseQuest
{
    public AdvisorTutExplainPreparationQuest_2()
    {
        hidden = true;
        active = true;
        // The only quest in this file that assigns a questHandlerType. Here it is
        // AdvisorTutExplainPreparationQuest2Handler.
        questHandlerType = typeof(AdvisorTutExplainPreparationQuest2Handler);

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlight4UILocation = new List<Vector4>();
        List<Vector3> highlight4WorldLocation = new List<Vector3>();

        // Every path in this method reaches this final step, whose world point is fixed at (16,
        // 10, -1).
        highlight4WorldLocation.Add(new Vector3(16f, 10f, -1f));

        // Its third Vector3 argument is (8, 1, -1), while every other panel in this class passes
        // (1, 1, -1).
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent4 = new UIShowAdvisorHandPanelEvent(highlight4UILocation, highlight4WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Preparation_Explain04"),
                                    new Vector3(8f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        List<Vector3> highlight3WorldLocation = new List<Vector3>();

        // Collects one world point per building that has at least one slot, skipping
        // ExplorerGuild. If no building qualifies, the list stays empty and the step has no world
        // highlight.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.Slots.Count > 0 && building.GetType() != typeof(ExplorerGuild))
            {
                Vector3 temp = building.OverlayCentrePoint;
                // The offset adds 18.3 to y and 2.5 to x, and z is forced to 1. Example: an
                // overlay centre of (4, 2, 0) becomes (6.5, 20.3, 1).
                temp.y += 20f - 1.7f;
                temp.x += 2.5f;
                highlight3WorldLocation.Add(new Vector3(temp.x, temp.y, 1f));
            }
        }

        List<Vector4> highlight3UILocation = new List<Vector4>();

        // The same UI rectangle list object is passed to every step-three panel in both branches
        // below.
        highlight3UILocation.Add(new Vector4(2f, 2f, 18f, 18f));

        // Without touch mode the chain is step three, then step four, then completeEvent. The
        // step-three panel names no close event type.
        if (!Controls.TouchMode)
        {
            UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                        TextManager.getTextManager().GetText("Advisor_Preparation_Explain03"),
                                        new Vector3(1f, 1f, -1f),
                                        closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent4, questType: new TypeWrapper(GetType()));

            EventManager.AddEvent(AdvisorPanelEvent3);
        }
        else
        {
            // Touch-only intermediate step. It uses the "_m" text key, shows no world points and
            // names UIClosePanelEvent as its close event type. It then hands over to step four.
            GameEvent closeWindowEvent = new UIShowAdvisorHandPanelEvent(highlight3UILocation, new List<Vector3>(),
                                                        TextManager.getTextManager().GetText("Advisor_Preparation_Explain03_m"),
                                                        new Vector3(1f, 1f, -1f),
                                                        closeEvent: new TypeWrapper(typeof(UIClosePanelEvent)),
                                                        onOffEvent: AdvisorPanelEvent4,
                                                        questType: new TypeWrapper(GetType()));

            // On touch input step three names PrepTooltipShowWindowEvent as its close event type.
            // It leads into the intermediate step rather than straight to step four.
            UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                        TextManager.getTextManager().GetText("Advisor_Preparation_Explain03"),
                                        new Vector3(1f, 1f, -1f),
                                        closeEvent: new TypeWrapper(typeof(PrepTooltipShowWindowEvent)),
                                        onOffEvent: closeWindowEvent,
                                        questType: new TypeWrapper(GetType()));

            EventManager.AddEvent(AdvisorPanelEvent3);
        }
    }
}

/// <summary>
/// Two-panel advisor sequence about the money cap. Both panels share one world point and no UI
/// rectangles.
/// </summary>
public class AdvisorTutGoldCapQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutGoldCapQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlightUILocation = new List<Vector4>();
        List<Vector3> highlightWorldLocation = new List<Vector3>();

        // The point (16, 0, -1) is the only entry. The UI list is left empty.
        highlightWorldLocation.Add(new Vector3(16f, 0, -1f));

        // Second and last panel. It is built first so the opening panel can name it. Its
        // onOffEvent list holds only completeEvent.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Intro_MoneyCap2"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: new List<GameEvent> { completeEvent }, questType: new TypeWrapper(GetType()));

        // Both panels receive the very same two list instances, so any change made to either list
        // through one panel is seen by the other.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                            TextManager.getTextManager().GetText("Advisor_Intro_MoneyCap"),
                            new Vector3(1f, 1f, -1f),
                            closeEvent: new TypeWrapper(), onOffEvent: new List<GameEvent> { AdvisorPanelEvent }, questType: new TypeWrapper(GetType()));

        // The MoneyCap panel is queued first, so MoneyCap2 follows it and completion comes last.
        EventManager.AddEvent(AdvisorPanelEvent2);
    }
}

/// <summary>
/// Three-step advisor sequence. It runs only when the current loot holds at least one resource
/// item.
/// </summary>
public class AdvisorTutLockerQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutLockerQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlight2UILocation = new List<Vector4>();
        List<Vector3> highlight2WorldLocation = new List<Vector3>();

        // Closing panel with empty highlight lists. Its onOffEvent is completeEvent alone.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Locker_Intro02"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));


        List<Vector4> highlightUILocation = new List<Vector4>();
        highlightUILocation.Add(new Vector4(21f, 4f, 26f, 14f));

        List<Vector3> highlightWorldLocation = new List<Vector3>();
        highlightWorldLocation.Add(new Vector3(16f, 9f, -1f));

        // Middle step. Its closeEvent wraps the DragSlotReleaseEvent type. It uses the "_mobile"
        // text key without checking Controls.TouchMode.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Locker_Intro01_mobile"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(DragSlotReleaseEvent)), onOffEvent: AdvisorPanelEvent2, questType: new TypeWrapper(GetType()));

        List<Vector4> highlight3UILocation = new List<Vector4>();
        highlight3UILocation.Add(new Vector4(9f, 9f, 10.8f, 12f));

        List<Vector3> highlight3WorldLocation = new List<Vector3>();
        highlight3WorldLocation.Add(new Vector3(11f, 10f, 1f));

        // Stays false if the loot list is null or empty, or if no item carries the resource flag.
        bool containsLootResources = false;

        // The null check guards the foreach. Without it a null loot list would throw here instead
        // of just skipping the sequence.
        if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
        {
            foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                // ItemType is tested as a bit flag: any item whose flags include RESOURCE sets the
                // marker, whatever other bits it carries. The loop does not stop at the first
                // match.
                if ((item.ItemType & GameConstants.ItemType.RESOURCE) > 0)
                {
                    containsLootResources = true;
                }
            }
        }

        // With no resource in the loot nothing is queued, so neither the three panels nor
        // completeEvent reach EventManager from this call.
        if (containsLootResources)
        {
            UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                        TextManager.getTextManager().GetText("Advisor_Locker_Intro00"),
                                        new Vector3(1f, 1f, -1f),
                                        closeEvent: new TypeWrapper(typeof(LockerShowPanelEvent)), onOffEvent: AdvisorPanelEvent, questType: new TypeWrapper(GetType()));

            // Queues the first step, which names the LockerShowPanelEvent type as its close event
            // and leads into the drag-slot step.
            EventManager.AddEvent(AdvisorPanelEvent3);
        }
    }
}

/// <summary>
/// Three-step advisor sequence. Only the middle panel carries a world point.
/// </summary>
public class AdvisorTutPuzzlesQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutPuzzlesQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlight2UILocation = new List<Vector4>();
        List<Vector3> highlight2WorldLocation = new List<Vector3>();

        // Last step, built first. It completes the quest through its onOffEvent.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Explorer_Intro02"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        List<Vector4> highlightUILocation = new List<Vector4>();

        List<Vector3> highlightWorldLocation = new List<Vector3>();
        highlightWorldLocation.Add(new Vector3(16f, 8f, -1f));

        // Middle step. Its only highlight is the world point (16, 8, -1).
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Explorer_Intro01"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent2, questType: new TypeWrapper(GetType()));


        List<Vector3> highlight3WorldLocation = new List<Vector3>();
        List<Vector4> highlight3UILocation = new List<Vector4>();

        // Opening step, with both highlight lists empty. Text keys run Intro00, Intro01, Intro02
        // in display order.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_Explorer_Intro00"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent, questType: new TypeWrapper(GetType()));

        // Only the opening panel is queued. The other two steps are reached through the onOffEvent
        // links.
        EventManager.AddEvent(AdvisorPanelEvent3);
    }
}

/// <summary>
/// Five-step advisor sequence. Dungeon buildings glow during the first step, and at each later
/// hand-over a glow event is handed on with the next panel for the race buttons, class buttons and
/// play button.
/// </summary>
public class AdvisorTutRaceClassSelectQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutRaceClassSelectQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        // Final step, which highlights one UI rectangle and one world point. It names GoPlayEvent
        // as its close event type and then completes the quest.
        List<Vector4> highlight5UILocation = new List<Vector4>();
        highlight5UILocation.Add(new Vector4(23.7f, 2f, 26f, 5f));

        List<Vector3> highlight5WorldLocation = new List<Vector3>();
        highlight5WorldLocation.Add(new Vector3(18f, 1.85f, -1f));

        UIShowAdvisorHandPanelEvent AdvisorPanelEvent5 = new UIShowAdvisorHandPanelEvent(highlight5UILocation, highlight5WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_RaceClass_Message05"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(GoPlayEvent)), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        // Passed beside step five in step four's onOffEvent list, so the play-button glow is
        // handed over together with the final panel.
        UISetPlayButtonGlowEvent play_button_glow = new UISetPlayButtonGlowEvent();

        List<Vector4> highlight4UILocation = new List<Vector4>();
        highlight4UILocation.Add(new Vector4(0f, 0f, 20f, 15f));

        List<Vector3> highlight4WorldLocation = new List<Vector3>();
        highlight4WorldLocation.Add(new Vector3(11f, 10.5f, 1f));

        // Step four names ClassChoiceEvent as its close event type. It leads into step five
        // together with the play-button glow.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent4 = new UIShowAdvisorHandPanelEvent(highlight4UILocation, highlight4WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_RaceClass_Message04"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(ClassChoiceEvent)), onOffEvent: new List<GameEvent> { AdvisorPanelEvent5, play_button_glow },
                                    questType: new TypeWrapper(GetType()));

        // Handed over with step four, in the same way as play_button_glow.
        UISetClassButtonsGlowEvent class_button_glow = new UISetClassButtonsGlowEvent();

        List<Vector4> highlight3UILocation = new List<Vector4>();
        highlight3UILocation.Add(new Vector4(0f, 15f, 20f, 18f));

        List<Vector3> highlight3WorldLocation = new List<Vector3>();
        highlight3WorldLocation.Add(new Vector3(11f, 15f, 1f));

        // Step three names RaceChoiceEvent as its close event type. It leads into step four plus
        // the class-button glow.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_RaceClass_Message03"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(RaceChoiceEvent)), onOffEvent: new List<GameEvent> { AdvisorPanelEvent4, class_button_glow },
                                    questType: new TypeWrapper(GetType()));

        UISetRaceButtonsGlowEvent race_button_glow = new UISetRaceButtonsGlowEvent();

        List<Vector4> highlight2UILocation = new List<Vector4>();
        highlight2UILocation.Add(new Vector4(21f, 2f, 26f, 5f));

        List<Vector3> highlight2WorldLocation = new List<Vector3>();
        highlight2WorldLocation.Add(new Vector3(16f, 2f, -1f));

        // Step two names SetDungeonEvent as its close event type. It leads into step three plus
        // the race-button glow.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_RaceClass_Message02"),
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(SetDungeonEvent)), onOffEvent: new List<GameEvent> { AdvisorPanelEvent3, race_button_glow },
                                    questType: new TypeWrapper(GetType()));

        // The three glow-off events sit in step one's onOffEvent list, so the dungeon glow ends at
        // the same hand-over that brings step two.
        GameEvent offDungeonGlow1 = new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), false);
        GameEvent offDungeonGlow2 = new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), false);
        GameEvent offDungeonGlow3 = new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), false);

        List<Vector3> highlightWorldLocation = new List<Vector3>();

        // Step one has three world points and, below, three UI rectangles, one entry of each for
        // every starting dungeon whose glow is switched on.
        highlightWorldLocation.Add(new Vector3(8.5f, 15.1f, 1f));
        highlightWorldLocation.Add(new Vector3(14.2f, 7.1f, 1f));
        highlightWorldLocation.Add(new Vector3(11.5f, 4, 1f));

        List<Vector4> highlightUILocation = new List<Vector4>()
        {
            new Vector4(6f, 16f, 8.3f, 18f), new Vector4(11.5f, 8f, 14f, 9.5f), new Vector4(7f, 4f, 12f, 7f)
        };

        // Step one names ShowDungeonInfoEvent as its close event type. Its third Vector3 argument
        // is (1, 1, 1), while the later steps use (1, 1, -1).
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                TextManager.getTextManager().GetText("Advisor_RaceClass_Message01"),
                                new Vector3(1f, 1f, 1f),
                                closeEvent: new TypeWrapper(typeof(ShowDungeonInfoEvent)),
                                onOffEvent: new List<GameEvent> { AdvisorPanelEvent2, offDungeonGlow1, offDungeonGlow2, offDungeonGlow3 },
                                questType: new TypeWrapper(GetType()));

        // Glow-on events for the three starting dungeon buildings. They mirror the glow-off events
        // handed over at the end of step one.
        List<GameEvent> onFireEvents = new List<GameEvent>();

        onFireEvents.Add(new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), true));
        onFireEvents.Add(new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), true));
        onFireEvents.Add(new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), true));

        // Attached after construction, as in AdvisorTutChallengeQuest, so the glow is tied to step
        // one being shown.
        AdvisorPanelEvent.onShowFireEventList = onFireEvents;

        EventManager.AddEvent(AdvisorPanelEvent);
    }
}

/// <summary>
/// Six-step advisor sequence. An intro leads through one single-point panel each for Church,
/// WizardsTower and ThiefDen, then a three-point panel while those buildings glow, then an upgrade
/// prompt that completes the quest.
/// </summary>
public class AdvisorTutSecondGuildQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutSecondGuildQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector4> highlightUILocation = new List<Vector4>();
        List<Vector3> highlightWorldLocation = new List<Vector3>();

        // The final step has four UI rectangles, the last three equal to the ones step five
        // passes, and a single world point.
        highlightUILocation.Add(new Vector4(21f, 4f, 26f, 7f));
        highlightUILocation.Add(new Vector4(11f, 16f, 14f, 18f));
        highlightUILocation.Add(new Vector4(2f, 5f, 5f, 8f));
        highlightUILocation.Add(new Vector4(11f, 2f, 13f, 4f));

        highlightWorldLocation.Add(new Vector3(16f, 3f, -1f));

        // The desktop text key is loaded first and replaced with the "_mobile" key when touch mode
        // is on, so only one text reaches the panel.
        string text = TextManager.getTextManager().GetText("Advisor_Building_Upgrade");

        if (Controls.TouchMode)
        {
            text = TextManager.getTextManager().GetText("Advisor_Building_Upgrade_mobile");
        }

        // Last step. It names BuildingUpgradeEvent as its close event type and completes the quest
        // afterwards.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlightUILocation, highlightWorldLocation,
                                    text,
                                    new Vector3(1f, 1f, -1f),
                                    closeEvent: new TypeWrapper(typeof(BuildingUpgradeEvent)), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));

        // Despite the variable names, these target ThiefDen_lvl0, Church_lvl0 and
        // WizardsTower_lvl0. They are handed over with the final step.
        GameEvent offDungeonGlow1 = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), false);
        GameEvent offDungeonGlow2 = new BuildingSetGlowEvent(typeof(Church_lvl0), false);
        GameEvent offDungeonGlow3 = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), false);

        List<Vector3> highlight4WorldLocation = new List<Vector3>();

        // These three points repeat, in order, the single points used by the Church, WizardsTower
        // and ThiefDen steps below.
        highlight4WorldLocation.Add(new Vector3(14f, 15.5f, 1f));
        highlight4WorldLocation.Add(new Vector3(5.5f, 5f, 1f));
        highlight4WorldLocation.Add(new Vector3(13.5f, 1.8f, 1f));

        List<Vector4> highlight4UILocation = new List<Vector4>()
        {
            new Vector4(11f, 16f, 14f, 18f), new Vector4(2f, 5f, 5f, 8f), new Vector4(11f, 2f, 13f, 4f)
        };

        // Step five names UIShowBuildingPanelEvent as its close event type. Its onOffEvent list
        // brings the upgrade step and the three glow-off events together.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent4 = new UIShowAdvisorHandPanelEvent(highlight4UILocation, highlight4WorldLocation,
                                TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade02"),
                                new Vector3(1f, 16f, -1f),
                                closeEvent: new TypeWrapper(typeof(UIShowBuildingPanelEvent)), onOffEvent: new List<GameEvent> { AdvisorPanelEvent, offDungeonGlow1, offDungeonGlow2, offDungeonGlow3 },
                                questType: new TypeWrapper(GetType()));

        // Glow-on events for the same three buildings. They are handed over together with step
        // five, so the buildings glow while it is up.
        GameEvent onDungeonGlow1 = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), true);
        GameEvent onDungeonGlow2 = new BuildingSetGlowEvent(typeof(Church_lvl0), true);
        GameEvent onDungeonGlow3 = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), true);

        List<Vector4> highlight3UILocation = new List<Vector4>();

        List<Vector3> highlight3WorldLocation = new List<Vector3>();

        highlight3WorldLocation.Add(new Vector3(13.5f, 1.8f, 1f));

        // ThiefDen step. Its onOffEvent list carries step five plus the glow-on events, and this
        // is where the glow starts.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent3 = new UIShowAdvisorHandPanelEvent(highlight3UILocation, highlight3WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_SecondGuild_ThiefDen"),
                                    new Vector3(1f, 16f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: new List<GameEvent> { AdvisorPanelEvent4, onDungeonGlow1, onDungeonGlow2, onDungeonGlow3 },
                questType: new TypeWrapper(GetType()));

        List<Vector4> highlight2UILocation = new List<Vector4>();

        List<Vector3> highlight2WorldLocation = new List<Vector3>();

        highlight2WorldLocation.Add(new Vector3(5.5f, 5f, 1f));

        // WizardsTower step, with world point (5.5, 5, 1). It leads straight into the ThiefDen
        // step.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent2 = new UIShowAdvisorHandPanelEvent(highlight2UILocation, highlight2WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_SecondGuild_WizardTower"),
                                    new Vector3(1f, 16f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent3, questType: new TypeWrapper(GetType()));


        List<Vector3> highlight1WorldLocation = new List<Vector3>();
        List<Vector4> highlight1UILocation = new List<Vector4>();

        highlight1WorldLocation.Add(new Vector3(14f, 15.5f, 1f));

        // Church step, with world point (14, 15.5, 1). It leads into the WizardsTower step.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent1 = new UIShowAdvisorHandPanelEvent(highlight1UILocation, highlight1WorldLocation,
                                    TextManager.getTextManager().GetText("Advisor_SecondGuild_Church"),
                                    new Vector3(1f, 16f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent2, questType: new TypeWrapper(GetType()));

        List<Vector3> highlightWorldLocation2 = new List<Vector3>();
        List<Vector4> highlightUILocation2 = new List<Vector4>();

        // Opening intro step, with empty highlight lists. Every panel in this class passes (1, 16,
        // -1) as its third Vector3 argument.
        UIShowAdvisorHandPanelEvent AdvisorPanelEvent5 = new UIShowAdvisorHandPanelEvent(highlightUILocation2, highlightWorldLocation2,
                                    TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade01"),
                                    new Vector3(1f, 16f, -1f),
                                    closeEvent: new TypeWrapper(), onOffEvent: AdvisorPanelEvent1, questType: new TypeWrapper(GetType()));

        // Only the intro is queued. The remaining five panels and completeEvent hang off it
        // through onOffEvent.
        EventManager.AddEvent(AdvisorPanelEvent5);
    }
}

/// <summary>
/// Single-panel advisor quest. It completes at once if AdvisorTutorialLiveFireQuest is already
/// current or complete. Otherwise it sets up one highlighted panel through a timer.
/// </summary>
public class AdvisorTutorial2Quest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorial2Quest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent completeEvent = new QuestCompleteEvent(this.GetType());

        List<Vector3> highlight1WorldLocation = new List<Vector3>();

        List<Vector4> highlight1UILocation = new List<Vector4>();
        // The only highlights are two UI rectangles. The world list stays empty.
        highlight1UILocation.Add(new Vector4(5f, 5f, 15f, 15f));
        highlight1UILocation.Add(new Vector4(20f, 13f, 26f, 20f));

        // Set by either loop below. A live-fire quest that is still running counts the same as one
        // already finished.
        bool hasLiveFireQuest = false;

        // Current quests are compared by their runtime type against the live-fire quest class.
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (quest.GetType() == typeof(AdvisorTutorialLiveFireQuest))
            {
                hasLiveFireQuest = true;
            }
        }

        // CompleteQuests is iterated as Type values, so the comparison is made directly against
        // the class type.
        foreach (Type quest in KingdomManager.questManager.CompleteQuests)
        {
            if (quest == typeof(AdvisorTutorialLiveFireQuest))
            {
                hasLiveFireQuest = true;
            }
        }

        // If the live-fire quest is found, completeEvent is queued directly and no panel is
        // created.
        if (hasLiveFireQuest)
        {
            EventManager.AddEvent(completeEvent);
        }
        else
        {
            // The panel passes an empty text and a default (0, 0, 0) third argument. It names
            // SetDungeonEvent as its close event type and completes the quest afterwards.
            UIShowAdvisorHandPanelEvent AdvisorPanelEvent = new UIShowAdvisorHandPanelEvent(highlight1UILocation, highlight1WorldLocation,
                                    string.Empty,
                                    default(Vector3),
                                    closeEvent: new TypeWrapper(typeof(SetDungeonEvent)), onOffEvent: completeEvent, questType: new TypeWrapper(GetType()));


            // Unlike every other quest here, the panel is not added to EventManager directly. It
            // is handed to TimerObject.CreateNew with the value 2, and the returned timer is not
            // used again in this method.
            TimerObject timer = TimerObject.CreateNew(2, AdvisorPanelEvent);
        }
    }
}
