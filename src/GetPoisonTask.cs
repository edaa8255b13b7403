/*
 * Defines a task for receiving poison a set number of times, with its own handler, a gold reward
 * and localized progress text.
 */
using UnityEngine;

public class GetPoisonTask:TaskBase
{
		public GetPoisonTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new GetPoisonTaskHandler(this));
		}
	
	    public override int CalcGoldReward() 
		{
				// The target is scaled by 1.5 and rounded down, so 1 pays 1 and 2 pays 3.
				return Mathf.FloorToInt(targetNum*1.5f);
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						// Slot 0 receives the current count and slot 1 the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetPoison_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetPoison_Short"));
				}

				return taskString;
		}
}
