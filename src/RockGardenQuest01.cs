/*
 * Configures the visible RockGardenDungeon quest. Completion queues ShiftingDungeonQuest01 and
 * BonusOasisMultiQuest and spawns both the shifting dungeon and desert dragon buildings, with the
 * dungeon-unlock reward display.
 */
using UnityEngine;


public class RockGardenQuest01 : VictoryQuestBase
{
    public RockGardenQuest01() : base()
    {
        buildingPos = new Vector2(11.5f, 15.5f);
		dungeonGoal.Add(typeof(RockGardenDungeon), 1);
		active = true;
		hidden = false;
        anyOneDungeon = false;

        // These first two calls match OasisQuest01 exactly, so whichever of the two quests
        // finishes registers the same shifting dungeon unlock.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ShiftingDungeonQuest01) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ShiftingDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(DesertDragonDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BonusOasisMultiQuest) });

        name = TextManager.getTextManager().GetText("Quest_RockGarden01_Name");
		description = TextManager.getTextManager().GetText("Quest_RockGarden01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }

}
