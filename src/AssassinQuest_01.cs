/*
 * Defines a hidden assassin-class accolade quest on SilverAssassinDungeon. It rewards a
 * VenomSwordItem and lists four Bazaar prep types. AssassinQuest_01_Intro queues it once
 * PriestGatewayQuest01 is required. On completion it queues AssassinQuest_03_Intro, which requires
 * CultQuest01 before it queues AssassinQuest_03. DoCompletionToast posts a one-panel toast built
 * from localized text.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssassinQuest_01 : AccoladeQuestBase
{
	public AssassinQuest_01()
	{
		
		active = true;
		hidden = true;
		classList.Add(typeof(ClassAssassin));
		prepListBan = false;
		accolade = typeof(UnstoppableAccolade);
		
		prepList.Add(typeof(Bazaar_SummonShop));
		prepList.Add(typeof(Bazaar_Apothecary));
		prepList.Add(typeof(Bazaar_QuestItems));
		prepList.Add(typeof(Bazaar_Tier3Items));

		rewardItem = new VenomSwordItem();
		dungeonType = typeof(SilverAssassinDungeon);
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(AssassinQuest_03_Intro)
		});
		
		
		name = TextManager.getTextManager().GetText("Quest_Assassin01_Name");
		description = TextManager.getTextManager().GetText("Quest_Assassin01_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin02");
		
        // Same map position as AssassinQuest_03.
        buildingPos = new Vector2(17.5f, 11);
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin01_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
