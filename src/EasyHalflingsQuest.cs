/*
 * Sets up a hidden quest for the Halfling race that asks for one clear of EasyHalflingDungeon and
 * rewards a ViperWardItem instead of a number. It registers no completion events.
 * DoCompletionToast posts one localized text panel inside a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyHalflingsQuest : VictoryQuestBase
{
	public EasyHalflingsQuest()
	{
		this.active = true;
		this.hidden = true;
		this.raceList.Add(typeof(RaceHalfling));
		// The item reward is created up front, so it exists before the quest is ever completed.
		this.rewardItem = new ViperWardItem();
		this.dungeonGoal.Add(typeof(EasyHalflingDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_EasyHalflings_Name");
		this.description = TextManager.getTextManager().GetText("Quest_EasyHalflings_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyHalflings_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
