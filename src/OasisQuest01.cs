/*
 * Configures a hidden OasisDungeon quest and shows the dungeon-unlock reward. On completion it
 * queues ShiftingDungeonQuest01 and spawns that dungeon's building, the same two effects
 * RockGardenQuest01 registers, in the same order.
 */
using UnityEngine;

public class OasisQuest01 : VictoryQuestBase
{
    public OasisQuest01() : base()
    {
        dungeonGoal.Add(typeof(OasisDungeon), 1);
		active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ShiftingDungeonQuest01) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ShiftingDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_Oasis01_Name");
        description = TextManager.getTextManager().GetText("Quest_Oasis01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
