/*
 * Whenever monster trophies are sold, completes the quest if the kingdom holds at least the
 * quest's numTrophies trophy values, then switches to quest completion.
 */
using UnityEngine;
using System.Xml.Serialization;

public class TrophyQuestHandler : QuestHandlerBase
{
	public TrophyQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(MonsterTrophySalesEvent));
	}
	
	public virtual void ProcessGameEvent (MonsterTrophySalesEvent _event)
	{
		int trophies = ((TrophyQuestBase) this.parentQuest).numTrophies;
		if (KingdomManager.kingdom.MonsterTrophyValues.Count >= trophies)
		{
			this.parentQuest.Complete = true;
			EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
		}
	}
}
