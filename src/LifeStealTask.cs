/*
 * Defines a life-steal task whose handler is registered with EventManager, with a reward scaled
 * down from the target and localized text.
 */
using UnityEngine;

public class LifeStealTask:TaskBase
{
		public LifeStealTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new LifeStealTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// One gold per 20 points, rounded down by integer division: a target of 39 pays 1
				// and anything under 20 pays 0.
				return targetNum/20;
		}
	
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_LifeSteal_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						// The short form takes no arguments, so it omits the counts.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_LifeSteal_Short"));
				}

				return taskString;
		}
}
