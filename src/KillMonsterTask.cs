/*
 * Defines a task to kill a set number of one enemy type. It names that type in its text by
 * building a temporary enemy instance.
 */
using UnityEngine;

public class KillMonsterTask:TaskBase
{
		public KillMonsterTask(int _targetNum,int _currentNum, TypeWrapper _targetType)
		:base(_targetNum,_currentNum,_targetType)
		{
		
		}
		
		public override void AddHandler()
		{
				EventManager.AddHandler (new KillMonsterTaskHandler(this));
		}
	
	    public override int CalcGoldReward() 
		{
				// Two gold per required kill, so a target of 8 pays 16.
				return targetNum*2;
		}
		
		public override string GetTaskString(bool _verbose)
		{
				// Builds a throwaway enemy of the target type, passing 1 to its constructor, only
				// so that its Name can appear in the text.
				EnemyBase target = (EnemyBase)InstanceBuilder.Build(targetType.Type,new object[]{1});
				string taskString;

				if(_verbose)
				{
						// Slot 0 is the enemy name, slot 1 the current count and slot 2 the
						// target.
						taskString = string.Format (TextManager.getTextManager().GetText("Task_MonsterKills_Verbose"), target.Name,currentNum.ToString (),TargetNum.ToString ());
				}
				else
				{
						taskString = string.Format (TextManager.getTextManager().GetText("Task_MonsterKills_Short"), target.Name);
				}

				// The temporary enemy is killed once its name has been read, before the string is
				// returned.
				target.Kill();
				return taskString;
		}
}
