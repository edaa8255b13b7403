/*
 * Sets up a hidden quest for the Berserker class alone. Its goal is one clear of
 * EasyBerserkerDungeon, and it pays a reward of 250. On completion it attaches a QuestQueueEvent
 * for BerserkerQuest_02_Intro and posts a toast carrying localized completion text.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyBerserkerQuest : VictoryQuestBase
{
	public EasyBerserkerQuest()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassBerserker));
		this.prepListBan = false;
		this.reward = 250;
		this.dungeonGoal.Add(typeof(EasyBerserkerDungeon), 1);
		// The argument array holds the next quest's Type, not an instance of it.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(BerserkerQuest_02_Intro)
		});
		this.name = TextManager.getTextManager().GetText("Quest_EasyBerserker_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
	}

	public override void DoCompletionToast()
	{
		// One text panel is wrapped in a ToastQuestPanel that references this quest, then handed
		// to EventManager as a UIToastAddEvent.
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBerserker_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
