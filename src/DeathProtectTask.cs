/*
 * Defines a death-protection task that registers its own EventManager handler and turns its target
 * into gold and its counts into localized text.
 */
using UnityEngine;

public class DeathProtectTask:TaskBase
{
		public DeathProtectTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new DeathProtectTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Integer division rounds down, so a target of 7 pays 3 gold.
				return targetNum/2;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;

				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_DeathProtect_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						// The short form passes no arguments, so its localized string must contain
						// no format placeholders.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_DeathProtect_Short"));
				}
						
				return taskString;
						
		}
}
