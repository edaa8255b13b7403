/*
 * Visible victory quest (hidden = false) with WarriorGatewayDungeon at the value 1 in dungeonGoal
 * and a reward of 250. classList holds ClassFighter and ClassBerserker, with minClassCount 2.
 * Completion spawns BridgeTrollDungeon_Building, queues BridgeTrollQuest01 and adds
 * SokobanPuzzles. BerserkerQuest_02_Intro and BloodMageQuest_03_Intro require BridgeTrollQuest01,
 * and BloodMageQuest_02_Intro requires this quest itself. DoCompletionToast posts one localized
 * text panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarriorGatewayQuest01 : VictoryQuestBase
{
	public WarriorGatewayQuest01()
	{
		buildingPos = new Vector2(2.5f, 7.5f);
		
		dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		classList.Add(typeof(ClassFighter));
		classList.Add(typeof(ClassBerserker));
		minClassCount = 2;
		reward = 250;

		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]
		{
			typeof(BridgeTrollDungeon_Building)
		});

		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(BridgeTrollQuest01)
		});
		
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(SokobanPuzzles)
		});

		name = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Description");
		
		// Same reward sprite number as WizardGatewayQuest01.
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WarriorGateway01_Complete01")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
