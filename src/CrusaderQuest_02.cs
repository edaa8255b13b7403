/*
 * Hidden crusader victory quest whose dungeonGoal maps SilverCrusaderDungeon to the value 1. It
 * pays a reward of 400 and lists the six BlackSmith prep types. EasyCrusaderQuest queues it, and
 * CrusaderQuest_03_Intro lists it as a required quest. DoCompletionToast posts one localized text
 * panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class CrusaderQuest_02 : VictoryQuestBase
{
	public CrusaderQuest_02()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));

		classList.Add(typeof (ClassCrusader));
		reward = 400;
		dungeonGoal.Add(typeof(SilverCrusaderDungeon) , 1);

		name = TextManager.getTextManager().GetText("Quest_Crusader02_Name");
		description = TextManager.getTextManager().GetText("Quest_Crusader02_Description");

	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Crusader02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
