/*
 * Configures the ViciousTowerDungeon01 quest that GoatTowerQuest01 queues. It has a reward of
 * 9999, no completion events, and the same final map position as GoatTowerQuest01.
 */
using UnityEngine;

public class GoatTowerQuest02 : VictoryQuestBase
{
    public GoatTowerQuest02() : base()
    {
        dungeonGoal.Add(typeof(ViciousTowerDungeon01), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        reward = 9999;

        name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Name");
        description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest02_Description");

        buildingPos = new Vector2(13.7f, 14.5f);
    }
}
