/// <summary>
/// Configures a visible DeepSwampDungeon quest with a reward of 750. Completion spawns
/// NagaCityDungeon_Building, the same building IckSwampQuest01 spawns, and the quest shows the
/// dungeon-unlock reward sprite and tooltip.
/// </summary>
public class DeepSwampQuest01_old : VictoryQuestBase
{
    public DeepSwampQuest01_old() : base()
    {
        dungeonGoal.Add(typeof(DeepSwampDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
        reward = 750;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NagaCityDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Name");
		description = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }

}
