/*
 * Hidden crusader victory quest with EasyCrusaderDungeon at the value 1 in dungeonGoal and a
 * reward of 150. Completion queues two quests: CrusaderQuest_02 directly, and
 * CrusaderQuest_03_Intro, which lists CrusaderQuest_02 among its required quests.
 * DoCompletionToast posts a single localized text panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyCrusaderQuest : VictoryQuestBase
{
	public EasyCrusaderQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassCrusader));
		reward = 150;
		dungeonGoal.Add(typeof(EasyCrusaderDungeon) , 1);
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(CrusaderQuest_02));
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(CrusaderQuest_03_Intro));

		name = TextManager.getTextManager().GetText("Quest_EasyCrusader_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyCrusader_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyCrusader_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
