/*
 * Sets up a hidden Tinker class challenge that needs one clear of SilverTinkerDungeon and pays
 * 400. It adds six BlackSmith entries to prepList. On completion it queues TinkerQuest_03
 * directly, with no intro gate. DoCompletionToast shows one localized text panel in a quest toast.
 */
using System.Collections.Generic;
public class TinkerQuest_02 : VictoryQuestBase
{
	public TinkerQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		// Six BlackSmith types go into prepList while prepListBan is false. Their order follows
		// the Add calls.
		this.prepList.Add(typeof(BlackSmith_BearMace));
		this.prepList.Add(typeof(BlackSmith_ReallyBigSword));
		this.prepList.Add(typeof(BlackSmith_Sword));
		this.prepList.Add(typeof(BlackSmith_Shield));
		this.prepList.Add(typeof(BlackSmith_Badge));
		this.prepList.Add(typeof(BlackSmith_Whistle));
		this.classList.Add(typeof(ClassTinker));
		this.reward = 400;
		this.dungeonGoal.Add(typeof(SilverTinkerDungeon), 1);
		// Links straight to the Gold tier, unlike the Warlord and Wizard chains, which pass
		// through _Intro quests.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TinkerQuest_03)
		});
		this.name = TextManager.getTextManager().GetText("Quest_Tinker02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Tinker02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Tinker02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
