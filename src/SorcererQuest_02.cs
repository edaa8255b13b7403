using System.Collections.Generic;
/// <summary>
/// Second Sorcerer quest, queued straight after the easy one: a victory as a sorcerer in
/// SilverSorcererDungeon, rewarding a SlowOrbItem. It queues no further quest.
/// </summary>
public class SorcererQuest_02 : VictoryQuestBase
{
	public SorcererQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		this.classList.Add(typeof(ClassSorcerer));
		this.rewardItem = new SlowOrbItem();
		this.dungeonGoal.Add(typeof(SilverSorcererDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Sorcerer02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Sorcerer02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Sorcerer02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
