/*
 * Sets up a visible quest over a level-2 adventurers guild or any of three level-1 guilds.
 * Completion spawns the three starting dungeon buildings and queues CityExpansionQuest. The
 * addition toast first scans the quest manager's completed quests and stays silent once
 * CityExpansionQuest is among them or this quest is hidden.
 */
using System;
using System.Collections.Generic;

public class SecondGuildQuest : BuildingQuestBase {
  
	public SecondGuildQuest() 
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl2));
		this.buildings.Add(typeof(ThiefDen_lvl1));
		this.buildings.Add(typeof(Church_lvl1));
		this.buildings.Add(typeof(WizardsTower_lvl1));
		this.anyOneBuilding = true;
		this.hidden = false;
		this.active = true;
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon01_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon02_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(StartingDungeon03_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(CityExpansionQuest)});
		this.name = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastName");
		this.description = TextManager.getTextManager().GetText("Advisor_SecondGuild_ToastDescription");
	}
  
	public override void DoAdditionToast()
	{
		bool cityExpansionDone = false;
		// Scans every completed quest type without an early exit; any match on CityExpansionQuest
		// sets the flag.
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(CityExpansionQuest))
			{
				cityExpansionDone = true;
			}
		}
		// Both conditions must hold, for example not yet expanded and not hidden; otherwise
		// neither the toast nor the tutorial is posted.
		if (!cityExpansionDone && !this.hidden)
		{
			List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
			infoPanels.Add(ToastInfoTextPanel.CreateNew(this.Description));
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, infoPanels)));
			// The advisor tutorial is added only together with the toast, so it is skipped in
			// exactly the same cases.
			EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutSecondGuildQuest)));
		}
	}
}
