/*
 * Sets up a hidden quest for the Warlord class that needs one clear of EasyWarlordDungeon. Its
 * reward of 350 is higher than the 250 of the other easy class quests in this set. Completion
 * attaches a QuestQueueEvent for WarlordQuest_02_Intro. That intro then requires
 * ThiefGatewayQuest01 before it names WarlordQuest_02.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyWarlordQuest : VictoryQuestBase
{
	public EasyWarlordQuest()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassWarlord));
		this.prepListBan = false;
		this.reward = 350;
		this.dungeonGoal.Add(typeof(EasyWarlordDungeon), 1);
		// Completion leads to the intro gate rather than straight to WarlordQuest_02.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WarlordQuest_02_Intro)
		});
		this.name = TextManager.getTextManager().GetText("Quest_EasyWarlord_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWarlord_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
