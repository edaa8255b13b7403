/*
 * Hidden assassin victory quest on GoldAssassinDungeon, reached through AssassinQuest_03_Intro.
 * Its constructor adds no prep types, no reward item and no completion events, so it queues
 * nothing itself. DoCompletionToast wraps the localized completion text in one panel and posts it
 * as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssassinQuest_03 : VictoryQuestBase
{
	public AssassinQuest_03()
	{
		
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassAssassin));
		dungeonType = typeof(GoldAssassinDungeon);
		
		
		name = TextManager.getTextManager().GetText("Quest_Assassin03_Name");
		description = TextManager.getTextManager().GetText("Quest_Assassin03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin03");
		
        buildingPos = new Vector2(17.5f, 11);
    }
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
