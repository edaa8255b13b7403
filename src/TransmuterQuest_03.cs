/*
 * Sets up a hidden Transmuter challenge that needs one clear of GoldTransmuterDungeon. It has no
 * reward or follow-up events. It is queued through TransmuterQuest_03_Intro, which requires both
 * FindTaurogQuest and TransmuterQuest_02.
 */
using System.Collections.Generic;
public class TransmuterQuest_03 : VictoryQuestBase
{
	public TransmuterQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassTransmuter));
		this.prepListBan = false;
		// The goal dungeon is the Gold tier, after the Silver tier of TransmuterQuest_02.
		this.dungeonGoal.Add(typeof(GoldTransmuterDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Transmuter03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Transmuter03_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Transmuter03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
