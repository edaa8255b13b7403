/*
 * Each of the three tutorial events completes the quest only when it is the matching tutorial
 * dungeon quest, so Tutorial02Event leaves a TutorialDungeon01Quest untouched. Enemy deaths are
 * registered for both real and simulated processing.
 */
using UnityEngine;
using System.Xml.Serialization;

public class TutorialQuestHandler : QuestHandlerBase
{
	public TutorialQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(Tutorial01Event));
		typeList.Add(typeof(Tutorial02Event));
		typeList.Add(typeof(Tutorial03Event));
		simulatedTypeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}
	
	public virtual void ProcessGameEvent(Tutorial01Event _event)
	{
		if (this.parentQuest.GetType() == typeof(TutorialDungeon01Quest))
		{
			this.parentQuest.Complete = true;
		}
	}
	
	public virtual void ProcessGameEvent(Tutorial02Event _event)
	{
		if (this.parentQuest.GetType() == typeof(TutorialDungeon02Quest))
		{
			this.parentQuest.Complete = true;
		}
	}
	
	public virtual void ProcessGameEvent(Tutorial03Event _event)
	{
		if (this.parentQuest.GetType() == typeof(TutorialDungeon03Quest))
		{
			this.parentQuest.Complete = true;
		}
	}
	
	public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
	{
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
	}
}
