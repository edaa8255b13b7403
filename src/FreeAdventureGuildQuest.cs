/*
 * Sets up a victory quest that needs one clear of SimpleDungeon01. It is the only quest in these
 * files with hidden set to false. It has no class, race, reward or completion event, and its toast
 * is one localized text panel.
 */
using System.Collections.Generic;
using UnityEngine;
public class FreeAdventureGuildQuest : VictoryQuestBase
{
	public FreeAdventureGuildQuest()
	{
		this.active = true;
		// False here, where every other quest in this set sets true.
		this.hidden = false;
		this.dungeonGoal.Add(typeof(SimpleDungeon01), 1);
		this.name = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Description");
		// Sets a building position, as the Transmuter boss quests also do.
		this.buildingPos = new Vector2(12f, 8f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
