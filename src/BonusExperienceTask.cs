/*
 * Defines a task that tracks bonus experience toward a target, with its own EventManager handler,
 * a gold reward and localized progress text.
 */
using UnityEngine;

public class BonusExperienceTask:TaskBase
{
		public BonusExperienceTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new BonusExperienceTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Integer division halves the target and drops any remainder, so a target of 5
				// pays 2 gold and a target of 1 pays nothing.
				return targetNum/2;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_BonusExperience_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_BonusExperience_Short"));
				}

				return taskString;
						
		}
}
