/*
 * Defines a task for spending mana toward a target, with its own EventManager handler, a small
 * gold reward and localized text.
 */
using UnityEngine;

public class ManaSpendTask:TaskBase
{
		public ManaSpendTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new ManaSpendTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Integer division by 20 rounds down, so spending 100 pays 5 gold and a target of
				// 19 pays nothing.
				return targetNum/20;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						// Slot 0 is the amount spent so far and slot 1 is the target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_ManaSpend_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_ManaSpend_Short"));
				}
				
				return taskString;
				
		}
}
