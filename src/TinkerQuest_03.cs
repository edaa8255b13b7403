/*
 * Sets up a hidden Tinker challenge that needs one clear of GoldTinkerDungeon. It has no reward
 * and no completion events, so nothing links beyond it. TinkerQuest_02 queues it on completion.
 */
using System.Collections.Generic;
public class TinkerQuest_03 : VictoryQuestBase
{
	public TinkerQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassTinker));
		this.prepListBan = false;
		// Only the Gold-tier dungeon is the goal, with a count of 1.
		this.dungeonGoal.Add(typeof(GoldTinkerDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Tinker03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Tinker03_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Tinker03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
