/*
 * Hidden bloodmage victory quest with EasyBloodMageDungeon at the value 1 in dungeonGoal and a
 * reward of 350. Completion queues BloodMageQuest_02_Intro, the same intro BloodMageQuest_01
 * queues, which still requires WarriorGatewayQuest01 and FindDraculQuest. DoCompletionToast posts
 * one localized text panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyBloodMageQuest : VictoryQuestBase
{
	public EasyBloodMageQuest()
	{		
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassBloodmage));
		reward = 350;
		dungeonGoal.Add(typeof(EasyBloodMageDungeon) , 1);
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(BloodMageQuest_02_Intro));
		
		name = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Description");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBloodMage_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
