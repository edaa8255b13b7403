/*
 * Hidden fighter victory quest with EasyFighterDungeon at the value 1 in dungeonGoal, ClassFighter
 * as its only class and a reward of 150. Completion queues FighterQuest_02_Intro, and a localized
 * hint is set. DoCompletionToast wraps the localized completion text in one panel and posts it as
 * a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyFighterQuest : VictoryQuestBase
{
	public EasyFighterQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassFighter));
		reward = 150;
		dungeonGoal.Add(typeof(EasyFighterDungeon) , 1);
		
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(FighterQuest_02_Intro));
		
		name = TextManager.getTextManager().GetText("Quest_EasyFighter_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyFighter_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Fighter01");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyFighter_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
