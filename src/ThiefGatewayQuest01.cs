/*
 * Configures the visible ThiefGatewayDungeon quest with a thief and rogue class list, a reward of
 * 250 and a one-message completion toast. Completion spawns the revenant dungeon building, queues
 * RevenantDungeonQuest01 and adds SokobanPuzzles.
 */
using System.Collections.Generic;

using UnityEngine;

public  class ThiefGatewayQuest01 : VictoryQuestBase
{

    public ThiefGatewayQuest01() : base()
    {
        buildingPos = new Vector2(9.2f, 4.2f);
		dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassRogue));
        // Two, matching the two classes listed; PriestGatewayQuest01 uses the same count and
        // reward.
        minClassCount = 2;
        reward = 250;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(RevenantDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(RevenantDungeonQuest01) });
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(SokobanPuzzles) });

        name = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }

    /// <summary>
    /// Builds the toast the same way as PriestGatewayQuest01, differing only in the text key, and
    /// queues it as a UIToastAddEvent.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_ThiefGateway01_Complete01")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
