/*
 * Defines a task for gaining piety within one dungeon. It registers a handler, pays a fixed
 * reward, and on completion posts an event for its quest.
 */
using UnityEngine;

public class OneDungeonPietyTask:TaskBase
{
		public OneDungeonPietyTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new OneDungeonPietyTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// A fixed 30 gold, independent of the target.
				return 30;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonPiety_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						// The short form passes no arguments, so its string shows no counts.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonPiety_Short"));
				}
						
				return taskString;
						
		}
		public override void DoCompletion()
		{
				// Runs the base completion, then posts a QuestCompleteWithoutRewardEvent carrying
				// the OneDungeonPietyQuest type.
				base.DoCompletion();
				EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(OneDungeonPietyQuest)));
		}
}
