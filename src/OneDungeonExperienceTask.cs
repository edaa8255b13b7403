/*
 * Defines a task for gaining experience within one dungeon. It registers its own handler, pays a
 * fixed reward, and on completion also raises an event for the matching quest.
 */
using UnityEngine;

public class OneDungeonExperienceTask:TaskBase
{
		public OneDungeonExperienceTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new OneDungeonExperienceTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// A flat 15 gold, whatever the target is.
				return 15;
		}

		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						// Slot 0 receives the current count and slot 1 the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonExperience_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_OneDungeonExperience_Short"));
				}
				
				return taskString;
				
		}
		public override void DoCompletion()
		{
				// The base completion runs first. Only afterwards is a
				// QuestCompleteWithoutRewardEvent posted, naming the OneDungeonExperienceQuest
				// type.
				base.DoCompletion();
				EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(OneDungeonExperienceQuest)));
		}
}
