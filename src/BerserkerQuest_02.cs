/*
 * Hidden berserker victory quest on SilverBerserkerDungeon that rewards a WhurrSwordItem and lists
 * six BlackSmith prep types. BerserkerQuest_02_Intro queues it and requires BridgeTrollQuest01.
 * Its completion queues BerserkerQuest_03_Intro, which also requires ShiftingDungeonQuest01 and
 * FindMysteraQuest. DoCompletionToast posts a single localized text panel as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_02 : VictoryQuestBase
{
	public BerserkerQuest_02()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassBerserker));
		prepListBan = false;

		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		
		rewardItem = new WhurrSwordItem();
		dungeonType = typeof(SilverBerserkerDungeon);
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(BerserkerQuest_03_Intro)
		});
		
		
		name = TextManager.getTextManager().GetText("Quest_Berserker02_Name");
		description = TextManager.getTextManager().GetText("Quest_Berserker02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker02");
		
		// Same map position as BerserkerQuest_03 and BloodMageQuest_02.
		buildingPos = new Vector2(3.5f, 7.5f);
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
}
