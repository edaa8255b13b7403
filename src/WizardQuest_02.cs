/*
 * Sets up a hidden Wizard class challenge that needs one clear of SilverWizardDungeon and rewards
 * a MagePlateItem. It adds the six GlyphMagnet and PickupSwap types to prepList. On completion it
 * queues WizardQuest_03_Intro, which waits on FindMysteraQuest before naming WizardQuest_03.
 */
using System.Collections.Generic;
public class WizardQuest_02 : VictoryQuestBase
{
	public WizardQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		// This is the same six-entry list that TransmuterQuest_02 uses, without the ThiefDen
		// additions of WarlordQuest_02.
		this.prepList.Add(typeof(GlyphMagnet_Fireball));
		this.prepList.Add(typeof(GlyphMagnet_Extra));
		this.prepList.Add(typeof(GlyphMagnet_Defend));
		this.prepList.Add(typeof(PickupSwap_HealthForAttack));
		this.prepList.Add(typeof(PickupSwap_AttackForMana));
		this.prepList.Add(typeof(PickupSwap_ManaForHealth));
		this.classList.Add(typeof(ClassWizard));
		this.rewardItem = new MagePlateItem();
		this.dungeonGoal.Add(typeof(SilverWizardDungeon), 1);
		// Hands off to the intro gate, not directly to the Gold-tier quest.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WizardQuest_03_Intro)
		});
		this.name = TextManager.getTextManager().GetText("Quest_Wizard02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Wizard02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
