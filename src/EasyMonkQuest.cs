/*
 * Sets up a hidden quest for the Monk class that needs one clear of EasyMonkDungeon and pays 250.
 * On completion it attaches a QuestQueueEvent naming MonkQuest_02_Intro. DoCompletionToast posts a
 * single text panel in a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyMonkQuest : VictoryQuestBase
{
	public EasyMonkQuest()
	{
		this.active = true;
		this.hidden = true;
		// prepListBan is cleared here, and no prepList entries are added in this constructor.
		this.prepListBan = false;
		this.classList.Add(typeof(ClassMonk));
		this.reward = 250;
		this.dungeonGoal.Add(typeof(EasyMonkDungeon), 1);
		// Completion links forward to the next step of the Monk chain by Type.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(MonkQuest_02_Intro)
		});
		this.name = TextManager.getTextManager().GetText("Quest_EasyMonk_Name");
		this.description = TextManager.getTextManager().GetText("Quest_EasyMonk_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyMonk_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
