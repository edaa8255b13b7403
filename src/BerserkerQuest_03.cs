/*
 * Hidden berserker victory quest on GoldBerserkerDungeon, queued by BerserkerQuest_03_Intro. Its
 * constructor sets no prep types, no reward item and no completion events. Its map position equals
 * BerserkerQuest_02's. DoCompletionToast wraps the localized completion text in one panel and
 * posts it through EventManager as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_03 : VictoryQuestBase
{
	public BerserkerQuest_03()
	{
		
		active = true;
		hidden = true;
		classList.Add(typeof(ClassBerserker));
		prepListBan = false;
		dungeonType = typeof(GoldBerserkerDungeon);
		
		
		name = TextManager.getTextManager().GetText("Quest_Berserker03_Name");
		description = TextManager.getTextManager().GetText("Quest_Berserker03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker03");
		
		buildingPos = new Vector2(3.5f, 7.5f);
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
