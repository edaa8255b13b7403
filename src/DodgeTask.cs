/*
 * Defines a task that counts dodges toward a target, with a handler registered through
 * EventManager, a gold reward and display text.
 */
using UnityEngine;

public class DodgeTask:TaskBase
{
		public DodgeTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new DodgeTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Half the target, truncated by integer division: 9 pays 4 and 1 pays 0.
				return targetNum/2;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						// Verbose form: slot 0 is the current count and slot 1 is the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_Dodge_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_Dodge_Short"));
				}
				
				return taskString;
				
		}
}
