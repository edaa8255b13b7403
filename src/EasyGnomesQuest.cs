/*
 * Sets up a hidden quest limited to the Gnome race, whose goal is one clear of EasyGnomeDungeon.
 * Instead of a numeric reward it assigns a SoulOrbItem. It attaches no completion events, so
 * completing it only shows a single localized text toast.
 */
using System.Collections.Generic;
public class EasyGnomesQuest : VictoryQuestBase
{
	public EasyGnomesQuest()
	{
		this.active = true;
		this.hidden = true;
		this.raceList.Add(typeof(RaceGnome));
		// A new item is built in each constructor call, so every quest object holds its own reward
		// item.
		this.rewardItem = new SoulOrbItem();
		this.dungeonGoal.Add(typeof(EasyGnomeDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_EasyGnomes_Name");
		this.description = TextManager.getTextManager().GetText("Quest_EasyGnomes_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyGnomes_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
