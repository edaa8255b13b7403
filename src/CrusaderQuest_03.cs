/*
 * Hidden crusader victory quest with GoldCrusaderDungeon at the value 1 in dungeonGoal, queued by
 * CrusaderQuest_03_Intro. It also puts RaceGoblin in raceList. In QuestBuildingBase, a non-empty
 * raceList means some kingdom building must hold that race before double-click is bound.
 */
using System.Collections.Generic;
using UnityEngine;

public class CrusaderQuest_03 : VictoryQuestBase
{
	public CrusaderQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassCrusader));
		raceList.Add(typeof (RaceGoblin));
		prepListBan = false;
		dungeonGoal.Add(typeof(GoldCrusaderDungeon) , 1);
		
		
		name = TextManager.getTextManager().GetText("Quest_Crusader03_Name");
		description = TextManager.getTextManager().GetText("Quest_Crusader03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Crusader03");

	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Crusader03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
