/*
 * Defines a task for receiving weaken effects toward a target. It registers its own EventManager
 * handler and supplies a reward and localized text.
 */
using UnityEngine;

public class GetWeakenTask:TaskBase
{
		public GetWeakenTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new GetWeakenTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Doubles the target, so a target of 5 pays 10 gold.
				return targetNum*2;
		}
	
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetWeaken_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						// Short text with no arguments, so it shows no progress numbers.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetWeaken_Short"));
				}

				return taskString;
				
		}
}
