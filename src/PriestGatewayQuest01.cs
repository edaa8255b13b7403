/*
 * Configures the visible PriestGatewayDungeon quest with a priest and monk class list, a reward of
 * 250 and a one-message completion toast. Completion spawns the cult dungeon building, queues
 * CultQuest01 and adds SokobanPuzzles.
 */
using System.Collections.Generic;

using UnityEngine;

public  class PriestGatewayQuest01 : VictoryQuestBase
{
    public PriestGatewayQuest01() : base()
    {
        buildingPos = new Vector2(17.5f, 12f);
		dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassMonk));
        minClassCount = 2;
        reward = 250;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(CultDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(CultQuest01) });
        // ThiefGatewayQuest01 registers the same SokobanPuzzles event, so completing either
        // gateway quest adds it.
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[] { typeof(SokobanPuzzles) });


        name = TextManager.getTextManager().GetText("Quest_PriestGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_PriestGateway01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }

    /// <summary>
    /// Wraps the single text panel in a ToastQuestPanel for this quest and hands it to EventManager
    /// as a UIToastAddEvent rather than showing it directly.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_PriestGateway01_Complete01")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
