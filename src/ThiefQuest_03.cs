/*
 * Sets up a hidden Thief challenge limited to the Thief class and the Human race with forceMale
 * set. It needs one clear of GoldThiefDungeon and has no reward or completion event.
 * ThiefQuest_03_Intro queues it after BankQuest2.
 */
using System.Collections.Generic;
public class ThiefQuest_03 : VictoryQuestBase
{
	public ThiefQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassThief));
		this.raceList.Add(typeof(RaceHuman));
		this.prepListBan = false;
		this.dungeonGoal.Add(typeof(GoldThiefDungeon), 1);
		this.forceMale = true;
		this.name = TextManager.getTextManager().GetText("Quest_Thief03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Thief03_Description");
		// hint is read from a ClassChallenge_Unavailable key, which the Warlord and Wizard level 3
		// quests also use.
		this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Thief03");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Thief03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
