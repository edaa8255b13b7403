using System.Collections.Generic;
/// <summary>
/// Second Rogue quest, queued straight after the easy one: a victory as a rogue in
/// SilverRogueDungeon, rewarding a RogueScrollItem. It queues no further quest.
/// </summary>
public class RogueQuest_02 : VictoryQuestBase
{
	public RogueQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		this.classList.Add(typeof(ClassRogue));
		this.rewardItem = new RogueScrollItem();
		this.dungeonGoal.Add(typeof(SilverRogueDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Rogue02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Rogue02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Rogue02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
