/*
 * Defines a task that counts item purchases. It registers a handler built around this instance and
 * supplies a gold reward and localized text.
 */
using UnityEngine;

public class BuyItemTask:TaskBase
{
		public BuyItemTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new BuyItemTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Two gold per required purchase, so a target of 4 pays 8.
				return TargetNum*2;
		}
	
		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						// The verbose text fills slot 0 with the current count and slot 1 with the
						// target count.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_BuyItem_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_BuyItem_Short"));
				}
				
				return taskString;
				
		}
}
