/*
 * Configures the MinotaurDungeon quest that BridgeTrollQuest01 and DruidQuest01 queue. It has a
 * fighter, berserker and warlord class list and a reward of 500, and completion spawns
 * DragonIsleDungeon_Building.
 */
using UnityEngine;


public class LabyrinthQuest01 : VictoryQuestBase
{
    public LabyrinthQuest01() : base()
    {
        buildingPos = new Vector2(1.5f, 12.1f);
		dungeonGoal.Add(typeof(MinotaurDungeon), 1);
		active = true;
		hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassWarlord));
        // Set to 3, the size of the class list above, as in the other three-class quests.
        minClassCount = 3;
        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(DragonIsleDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_Labyrinth01_Name");
		description = TextManager.getTextManager().GetText("Quest_Labyrinth01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
