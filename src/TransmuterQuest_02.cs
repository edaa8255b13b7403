/*
 * Sets up a hidden Transmuter class challenge that needs one clear of SilverTransmuterDungeon and
 * pays 400. It adds three GlyphMagnet and three PickupSwap entries to prepList. It registers no
 * completion event. TransmuterQuest_03_Intro lists it as a requirement instead.
 */
using System.Collections.Generic;
public class TransmuterQuest_02 : VictoryQuestBase
{
	public TransmuterQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		// These six types match the first six prepList entries of WarlordQuest_02 and
		// WizardQuest_02.
		this.prepList.Add(typeof(GlyphMagnet_Fireball));
		this.prepList.Add(typeof(GlyphMagnet_Extra));
		this.prepList.Add(typeof(GlyphMagnet_Defend));
		this.prepList.Add(typeof(PickupSwap_HealthForAttack));
		this.prepList.Add(typeof(PickupSwap_AttackForMana));
		this.prepList.Add(typeof(PickupSwap_ManaForHealth));
		this.classList.Add(typeof(ClassTransmuter));
		this.reward = 400;
		// Requires a single clear of the Silver-tier dungeon.
		this.dungeonGoal.Add(typeof(SilverTransmuterDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Transmuter02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Transmuter02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Transmuter02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
