/*
 * Defines a task for receiving mana burn toward a target, registering a handler with EventManager
 * and giving a reward and localized text.
 */
using UnityEngine;

public class GetManaBurnTask:TaskBase
{
		public GetManaBurnTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new GetManaBurnTaskHandler(this));
		}
		
		public override int CalcGoldReward() 
		{
				// Two gold per required occurrence: a target of 6 pays 12.
				return targetNum*2;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				string taskString;
				
				if(_verbose)
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetManaBurn_Verbose"), currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						// The short form has no arguments, so its localized string needs no
						// placeholders.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_GetManaBurn_Short"));
				}
				
				return taskString;
				
		}
}
