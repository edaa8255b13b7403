/*
 * Defines a task for spending within one dungeon. It registers its handler, pays a fixed reward,
 * and on completion also posts an event for its quest.
 */
using UnityEngine;

public class OneDungeonSpendTask:TaskBase
{
		public OneDungeonSpendTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new OneDungeonSpendTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// A constant 35 gold; the target does not affect the payout.
				return 35;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						// Slot 0 receives the current count and slot 1 the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonSpend_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonSpend_Short"));
				}

				return taskString;
		}
		public override void DoCompletion()
		{
				// The base completion is done first, then a QuestCompleteWithoutRewardEvent for
				// the OneDungeonSpendQuest type is queued.
				base.DoCompletion();
				EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(OneDungeonSpendQuest)));
		}
}
