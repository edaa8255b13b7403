/// <summary>
/// Configures a visible DruidDungeon quest with no map position set. Completing it spawns
/// MinotaurDungeon_Building and queues LabyrinthQuest01, the same pair BridgeTrollQuest01
/// registers, and it shows the dungeon-unlock reward.
/// </summary>
public class DruidQuest01 : VictoryQuestBase
{
    public DruidQuest01() : base()
    {
        dungeonGoal.Add(typeof(DruidDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(MinotaurDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(LabyrinthQuest01) });

        name = TextManager.getTextManager().GetText("Quest_Druid01_Name");
		description = TextManager.getTextManager().GetText("Quest_Druid01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
