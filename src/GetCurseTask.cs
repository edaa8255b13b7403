/*
 * Defines a task for receiving curses a set number of times, registering its own handler and
 * building a gold reward and localized text.
 */
using UnityEngine;

public class GetCurseTask:TaskBase
{
		public GetCurseTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
	
		public override void AddHandler()
		{
				EventManager.AddHandler (new GetCurseTaskHandler(this));
		}
	
		public override int CalcGoldReward() 
		{
			// The target is multiplied by 1.5 and floored, so a target of 3 gives 4.5, which
			// becomes 4 gold.
			return Mathf.FloorToInt(targetNum*1.5f);
		}
	
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						// Fills slot 0 with the current count and slot 1 with the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetCurse_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetCurse_Short"));
				}

				return taskString;
		}
}
