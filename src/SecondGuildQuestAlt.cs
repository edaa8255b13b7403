/*
 * Sets up the twin of SecondGuildQuest, with the same buildings, texts and addition-toast logic,
 * but completion only queues CityExpansionQuest and spawns no starting dungeon buildings.
 * BlacksmithQuest2 and CityExpansionQuest close both twins without reward.
 */
using System;
using System.Collections.Generic;

public class SecondGuildQuestAlt : BuildingQuestBase {
  
	public SecondGuildQuestAlt() 
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl2));
		this.buildings.Add(typeof(ThiefDen_lvl1));
		this.buildings.Add(typeof(Church_lvl1));
		this.buildings.Add(typeof(WizardsTower_lvl1));
		this.anyOneBuilding = true;
		this.hidden = false;
		this.active = true;
		// This is its only completion event, which is where it differs from SecondGuildQuest.
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(CityExpansionQuest)});
		this.name = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastName");
		this.description = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastDescription");
	}
  
	public override void DoAdditionToast()
	{
		bool cityExpansionDone = false;
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(CityExpansionQuest))
			{
				cityExpansionDone = true;
			}
		}
		// If CityExpansionQuest is already complete or this quest is hidden, both the toast and
		// the advisor tutorial are skipped.
		if (!cityExpansionDone && !this.hidden)
		{
			List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
			infoPanels.Add(ToastInfoTextPanel.CreateNew(this.Description));
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, infoPanels)));
			EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutSecondGuildQuest)));
		}
	}
}
