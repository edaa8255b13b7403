/*
 * Opens the panel of the first building whose type is exactly AdventurersGuild_lvl1, if there is
 * one, then shows one advisor panel about the fighter whose follow-up is this quest's completion
 * event. The constructor registers seven completion events: spawns of three starting dungeon
 * buildings and the queueing of four quests, among them TaxidermistQuestAlt. In touch mode the
 * text comes from the _mobile key.
 */
using UnityEngine;

public class AdvisorTutorialExplainFighterAltQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorialExplainFighterAltQuest()
    {
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon01_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon02_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(StartingDungeon03_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TaxidermistQuestAlt) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest02) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest03) });

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        //Show the guild panel.
        BuildingBase guild = null;
        // GetType is compared with ==, so only the exact type matches and subclasses are skipped;
        // the loop stops at the first match.
        foreach (var building in KingdomManager.kingdom.Buildings)
        {
            if(building.GetType() == typeof(AdventurersGuild_lvl1))
            {
                guild = building;
                break;
            }
        }
        // With no such building, no building panel event is queued, but the advisor panel below is
        // still shown.
        if(guild != null)
            EventManager.AddEvent(new UIShowBuildingPanelEvent(guild));

        QuestCompleteEvent qce = new QuestCompleteEvent(this.GetType());

        var highlights = new System.Collections.Generic.List<Vector4>();
        highlights.Add(new Vector4(21f, 11.5f, 22, 12.5f));
        var arrows = new System.Collections.Generic.List<Vector3>();
        arrows.Add(new Vector3(16, 11.5f, -1));

        string adv = TextManager.getTextManager().GetText("Advisor_Fighter_Explain");
        if (Controls.TouchMode) {
            adv = TextManager.getTextManager().GetText("Advisor_Fighter_Explain_mobile");
        }

        // This panel uses a y of 16.866667 in its position vector and a default TypeWrapper; qce
        // is its only follow-up.
        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(highlights, arrows, adv, new Vector3(1, 16.866667f, -1), new TypeWrapper(), qce, new TypeWrapper(this.GetType())));
    }
}
