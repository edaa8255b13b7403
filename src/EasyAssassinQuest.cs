/*
 * Hidden assassin victory quest whose dungeonGoal holds EasyAssassinDungeon with the value 1 and
 * whose reward is 350. Completion queues AssassinQuest_01_Intro, which leads toward
 * AssassinQuest_01 and then AssassinQuest_03. DoCompletionToast posts a single localized text
 * panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyAssassinQuest : VictoryQuestBase
{
	public EasyAssassinQuest()
	{		
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassAssassin));
		reward = 350;
		dungeonGoal.Add(typeof(EasyAssassinDungeon) , 1);
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(AssassinQuest_01_Intro));

		
		name = TextManager.getTextManager().GetText("Quest_EasyAssassin_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyAssassin_Description");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyAssassin_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
