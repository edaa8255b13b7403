/*
 * Moves the tutorial to its live-fire stage. It ends the two tutorial dungeon quests without
 * reward, demolishes their dungeon buildings, then shows an intro advisor panel that leads into a
 * guild-upgrade chain ending in this quest's completion. The four completion events registered in
 * the constructor have the same types and arguments as the four events DoAdditionToast queues. The
 * panels are built from upgrade2 back to upgrade0 because each takes its built follow-up, and only
 * the intro panel wrapping upgrade0 is queued. DoCompletion clears the completion events of those
 * dungeon quests that are still current before base completion runs.
 */
using UnityEngine;

public class AdvisorTutorialLiveFireQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorialLiveFireQuest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";

        // Each call pairs an event type with its argument array; the same four pairs are added to
        // EventManager in DoAdditionToast.
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(TutorialDungeon02Quest) });
        AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(TutorialDungeon03Quest) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon03_Building) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon02_Building) });
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 4, 26.0f, 7.0f));
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 3, -1));

        string str = TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade");
        if (Controls.TouchMode)
        {
            str = TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade_mobile");
        }
        // upgrade2 is paired with BuildingUpgradeEvent and leads into qce.
        UIShowAdvisorHandPanelEvent upgrade2 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str, new Vector3(1, 1, -1), new TypeWrapper(typeof(BuildingUpgradeEvent)), qce, new TypeWrapper(this.GetType()));

        //Upgrade 1 stuff
        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(9f, 9f, 10.8f, 12f));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(11, 10, 1));

        string str1 = TextManager.getTextManager().GetText("Advisor_Outpost_Click");
        if (Controls.TouchMode)
        {
            str1 = TextManager.getTextManager().GetText("Advisor_Outpost_Click_mobile");
        }
        // upgrade1 is paired with UIShowBuildingPanelEvent; its follow-up is upgrade2 alone, with
        // no glow event beside it.
        UIShowAdvisorHandPanelEvent upgrade1 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str1, new Vector3(1, 1, -1), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), upgrade2, new TypeWrapper(this.GetType()));

        highlights = new System.Collections.Generic.List<Vector4>();
        // The guild glow with true travels with upgrade1 in upgrade0's follow-up list.
        BuildingSetGlowEvent guildHighlight = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl0), true);
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 0, -1));

        UIShowAdvisorHandPanelEvent upgrade0 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_Intro_Money"), new Vector3(1, 1, -1), new TypeWrapper(), new System.Collections.Generic.List<GameEvent>() { upgrade1, guildHighlight }, new TypeWrapper(this.GetType()));

        // These four events are added to EventManager before the intro panel.
        EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(TutorialDungeon02Quest)));
        EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(TutorialDungeon03Quest)));
        EventManager.AddEvent(new DungeonBuildingDemolishEvent(typeof(TutorialDungeon03_Building)));
        EventManager.AddEvent(new DungeonBuildingDemolishEvent(typeof(TutorialDungeon02_Building)));
        // The intro panel has empty lists and a default TypeWrapper; upgrade0 is its only
        // follow-up, which makes the chain four panels long.
        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(new System.Collections.Generic.List<Vector4>(), new System.Collections.Generic.List<Vector3>(), TextManager.getTextManager().GetText("Advisor_Intro_LiveFire"), new Vector3(1, 1, -1), new TypeWrapper(), upgrade0, new TypeWrapper(this.GetType())));
    }

    public override void DoCompletion()
    {
        // Force completion
        foreach (var quest in KingdomManager.questManager.CurrentQuests)
        {
            // The match is by exact type; each matching current quest has its completion events
            // cleared.
            if (quest.GetType() == typeof(TutorialDungeon02Quest) || quest.GetType() == typeof(TutorialDungeon03Quest)) {
                quest.ClearCompletionEvents();
            }
        }

        // Base completion runs after the clearing, so the base's UIAnimationEndedEvent is added
        // last.
        base.DoCompletion();
    }
}
