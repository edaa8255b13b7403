/*
 * Defines a task that counts altar desecrations toward a target. It registers its own handler with
 * EventManager and turns its counts into a gold reward and localized text.
 */
using UnityEngine;

public class AltarDesecrateTask:TaskBase
{
		public AltarDesecrateTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new AltarDesecrateTaskHandler(this));
		}
	
	    public override int CalcGoldReward() 
		{
				// Three gold per required desecration, so a target of 10 pays 30.
				return targetNum * 3;
		}
	
		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_AltarDesecrate_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_AltarDesecrate_Short"));
				}
				
				return taskString;
				
		}
}
