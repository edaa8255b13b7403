/*
 * Works like the alt fighter quest: it finds the first building of exact type
 * AdventurersGuild_lvl1, opens its panel if one is found, then queues one fighter advisor panel
 * that leads to qce. The constructor registers only two completion events: queueing
 * TaxidermistQuest and spawning TutorialDungeon04_Building.
 */
using UnityEngine;

public class AdvisorTutorialExplainFighterQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorialExplainFighterQuest()
    {
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TaxidermistQuest) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon04_Building) });

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        //Show the guild panel.
        BuildingBase guild = null;
        foreach (var building in KingdomManager.kingdom.Buildings)
        {
            if (building.GetType() == typeof(AdventurersGuild_lvl1))
            {
                guild = building;
                break;
            }
        }
        // If no guild is found, only the advisor panel below is queued.
        if (guild != null)
            EventManager.AddEvent(new UIShowBuildingPanelEvent(guild));

        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 11.5f, 22, 12.5f));
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 11.5f, -1));

        // The _mobile key replaces the default when Controls.TouchMode is set; either way exactly
        // one advisor panel is queued.
        string adv = TextManager.getTextManager().GetText("Advisor_Fighter_Explain");
        if (Controls.TouchMode) {
            adv = TextManager.getTextManager().GetText("Advisor_Fighter_Explain_mobile");
        }

        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent( highlights, arrows, adv, new Vector3(1, 16.866667f, -1), new TypeWrapper(), qce, new TypeWrapper(this.GetType())));
    }
}
