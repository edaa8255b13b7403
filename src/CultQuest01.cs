/*
 * Configures the visible CultDungeon quest that PriestGatewayQuest01 queues. Its completion spawns
 * the SteelHall and Berserker buildings and queues three follow-up quests, with the common
 * dungeon-unlock reward display.
 */
using UnityEngine;


public class CultQuest01 : VictoryQuestBase
{
    public CultQuest01() : base()
    {
		buildingPos = new Vector2(17.5f, 8f);
		dungeonGoal.Add(typeof(CultDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(SteelHallDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(BerserkerDungeon_Building) });
        // SteelHallQuest01 and SteelHallQuestBasic01 both target SteelHallDungeon. The hidden
        // basic one, queued alongside, is the one that goes on to queue SteelHallQuest02.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuestBasic01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerCampQuest01) });

        name = TextManager.getTextManager().GetText("Quest_Cult01_Name");
        description = TextManager.getTextManager().GetText("Quest_Cult01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
