/*
 * Sets up a hidden quest for the Sorcerer class that needs one clear of EasySorcererDungeon and
 * pays 250. On completion a QuestQueueEvent names SorcererQuest_02 directly. DoCompletionToast
 * shows one localized text panel inside a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasySorcererQuest : VictoryQuestBase
{
	public EasySorcererQuest()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassSorcerer));
		this.prepListBan = false;
		this.reward = 250;
		this.dungeonGoal.Add(typeof(EasySorcererDungeon), 1);
		// The only completion event, so SorcererQuest_02 is the sole quest this one links to.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(SorcererQuest_02)
		});
		this.name = TextManager.getTextManager().GetText("Quest_EasySorcerer_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasySorcerer_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
