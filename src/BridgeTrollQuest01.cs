/*
 * Configures a visible BridgeTrollDungeon quest at a fixed map position. Completion spawns the
 * Minotaur and SpawnCave dungeon buildings, queues LabyrinthQuest01 and SpawnCaveQuest01, and
 * shows the common dungeon-unlock reward sprite and tooltip.
 */
using UnityEngine;


public class BridgeTrollQuest01 : VictoryQuestBase
{
    public BridgeTrollQuest01() : base()
    {
		buildingPos = new Vector2(3.5f, 11.2f);
		dungeonGoal.Add(typeof(BridgeTrollDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        // DruidQuest01 registers the same Minotaur building spawn and LabyrinthQuest01 queue, so
        // completing either quest leads to the same labyrinth unlock.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(MinotaurDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(SpawnCaveDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(LabyrinthQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SpawnCaveQuest01) });

        name = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Name");
		description = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
