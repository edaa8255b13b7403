/*
 * Configures the visible RevenantDungeon quest that ThiefGatewayQuest01 queues. Completion queues
 * FindNagaQuest and BonusSlimeMultiQuest and spawns SlimePitDungeon_Building, and the reward
 * display uses the dungeon-unlock sprite and tooltip.
 */
using UnityEngine;

public  class RevenantDungeonQuest01 : VictoryQuestBase
{
    public RevenantDungeonQuest01() : base()
    {
        buildingPos = new Vector2(8.2f, 3f);
		dungeonGoal.Add(typeof(RevenantDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        // The two queue calls come before the building spawn here, the reverse of the order
        // ThiefGatewayQuest01 uses.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindNagaQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BonusSlimeMultiQuest) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(SlimePitDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Name");
		description = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
