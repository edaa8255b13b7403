/*
 * Sets up a hidden Warlord class challenge that needs one clear of SilverWarlordDungeon and
 * rewards a TriSwordItem. It fills prepList with ten entries. On completion it queues
 * WarlordQuest_03_Intro, which waits on WizardGatewayQuest01 before naming WarlordQuest_03. The
 * quest carries a localized hint.
 */
using System.Collections.Generic;
public class WarlordQuest_02 : VictoryQuestBase
{
	public WarlordQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		// Ten prepList entries: the same six GlyphMagnet and PickupSwap types as the Transmuter
		// and Wizard silver quests, plus four ThiefDen types that only this quest adds.
		this.prepList.Add(typeof(GlyphMagnet_Fireball));
		this.prepList.Add(typeof(GlyphMagnet_Extra));
		this.prepList.Add(typeof(GlyphMagnet_Defend));
		this.prepList.Add(typeof(PickupSwap_HealthForAttack));
		this.prepList.Add(typeof(PickupSwap_AttackForMana));
		this.prepList.Add(typeof(PickupSwap_ManaForHealth));
		this.prepList.Add(typeof(ThiefDen_Market));
		this.prepList.Add(typeof(ThiefDen_BossBet));
		this.prepList.Add(typeof(ThiefDen_Smugglers));
		this.prepList.Add(typeof(ThiefDen_Bear));
		this.classList.Add(typeof(ClassWarlord));
		// An item reward replaces the numeric reward that EasyWarlordQuest uses.
		this.rewardItem = new TriSwordItem();
		this.dungeonGoal.Add(typeof(SilverWarlordDungeon), 1);
		// Completion goes to the intro gate, not straight to WarlordQuest_03.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WarlordQuest_03_Intro)
		});
		this.name = TextManager.getTextManager().GetText("Quest_Warlord02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Warlord02_Description");
		this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord02");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
