/*
 * Queues a three-panel advisor chain about upgrading the adventurers' guild building that ends in
 * this quest's completion event. The steps are built from last (upgrade2) to first (upgrade0)
 * because each constructor takes its already-built follow-up, and only upgrade0 is handed to
 * EventManager. Message keys switch to their _mobile variants when Controls.TouchMode is set.
 */
using UnityEngine;

public class AdvisorTutorial4Quest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorial4Quest()
    {
        hidden = true;
        active = true;

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        // Follow-up of the last panel, upgrade2.
        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 4, 26.0f, 5.0f));
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 3, -1));

        // The default key is read first and then replaced by the _mobile key in touch mode, before
        // the panel is built.
        string str = TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade");
        if (Controls.TouchMode)
        {
            str = TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade_mobile");
        }
        // upgrade2 is paired with BuildingUpgradeEvent, and its follow-up is qce alone.
        UIShowAdvisorHandPanelEvent upgrade2 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str, new Vector3(1, 1, -1), new TypeWrapper(typeof(BuildingUpgradeEvent)), qce, new TypeWrapper(this.GetType()));

        //Upgrade 1 stuff

        BuildingSetGlowEvent guildHighlight0 = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl0), false);
        highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(9f, 9f, 10.5f, 12f));
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(11, 10, 1));

        string str1 = TextManager.getTextManager().GetText("Advisor_Outpost_Click");
        if (Controls.TouchMode)
        {
            str1 = TextManager.getTextManager().GetText("Advisor_Outpost_Click_mobile");
        }
        // upgrade1 is paired with UIShowBuildingPanelEvent; guildHighlight0, the false glow,
        // travels with upgrade2 in its follow-up list.
        UIShowAdvisorHandPanelEvent upgrade1 = new UIShowAdvisorHandPanelEvent(highlights, arrows, str1, new Vector3(1, 1, -1), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), new System.Collections.Generic.List<GameEvent>() { upgrade2, guildHighlight0 }, new TypeWrapper(this.GetType()));

        // The same building type with true is sent alongside upgrade1 from upgrade0's list;
        // guildHighlight0 is its false counterpart.
        BuildingSetGlowEvent guildHighlight1 = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl0), true);
        highlights = new System.Collections.Generic.List<Vector4>();
        arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 0, -1));

        // upgrade0 has one arrow, an empty highlight list and a default TypeWrapper.
        UIShowAdvisorHandPanelEvent upgrade0 = new UIShowAdvisorHandPanelEvent(highlights, arrows, TextManager.getTextManager().GetText("Advisor_Intro_Money"), new Vector3(1, 1, -1), new TypeWrapper(), new System.Collections.Generic.List<GameEvent>() { upgrade1, guildHighlight1 }, new TypeWrapper(this.GetType()));

        // Only the head of the chain is queued.
        EventManager.AddEvent(upgrade0);
    }
}
