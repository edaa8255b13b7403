/*
 * Sets up a hidden quest for the Rogue class whose goal is one clear of EasyRogueDungeon, with a
 * reward of 250. Unlike the Monk and Berserker versions, its completion event names RogueQuest_02
 * directly rather than an _Intro quest.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyRogueQuest : VictoryQuestBase
{
	public EasyRogueQuest()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		this.classList.Add(typeof(ClassRogue));
		this.reward = 250;
		this.dungeonGoal.Add(typeof(EasyRogueDungeon), 1);
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(RogueQuest_02)
		});
		this.name = TextManager.getTextManager().GetText("Quest_EasyRogue_Name");
		// The description is read from a Dungeon_ text key, while the name uses a Quest_ key.
		this.description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyRogue_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
