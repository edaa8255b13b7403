/*
 * Visible victory quest (hidden = false) with WizardGatewayDungeon at the value 1 in dungeonGoal
 * and a reward of 250. classList holds ClassWizard and ClassSorcerer, with minClassCount 2.
 * Completion spawns RockGardenDungeon_Building, queues RockGardenQuest01 and adds SokobanPuzzles,
 * in the same pattern as WarriorGatewayQuest01 but with wizard classes. DoCompletionToast wraps
 * the localized completion text in one panel and posts it as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardGatewayQuest01 : VictoryQuestBase
{
	public WizardGatewayQuest01()
	{
		buildingPos = new Vector2(10.2f, 14f);
		
		dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		classList.Add(typeof(ClassWizard));
		classList.Add(typeof(ClassSorcerer));
		minClassCount = 2;
		reward = 250;

		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]
		{
			typeof(RockGardenDungeon_Building)
		});
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(RockGardenQuest01)
		});
		
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(SokobanPuzzles)
		});

		name = TextManager.getTextManager().GetText("Quest_WizardGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_WizardGateway01_Description");
		
		// Same reward sprite number as WarriorGatewayQuest01.
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WizardGateway01_Complete01")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
