/*
 * A hidden victory quest whose goal map lists the three starting dungeons, each with a count of 1,
 * with anyOneDungeon set. It sets text, a quest-info header, a tooltip and a sprite number, but
 * registers no completion events.
 */
using UnityEngine;

public class StimulateEconomyStaggerQuest : VictoryQuestBase
{
    public StimulateEconomyStaggerQuest()
    {
        active = true;
        hidden = true;

        dungeonGoal.Add(typeof(StartingDungeon01), 1);
        dungeonGoal.Add(typeof(StartingDungeon02), 1);
        dungeonGoal.Add(typeof(StartingDungeon03), 1);
        anyOneDungeon = true;

        name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");

        // These info fields and questInfoSpriteNum are set only in this file among these quests.
        questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
        questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
        questInfoSpriteNum = 3073;

        buildingPos = new Vector2(10.5f, 11f);
    }
}
