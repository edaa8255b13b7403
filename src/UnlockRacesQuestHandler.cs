/*
 * When the kingdom returns to its normal state holding at least 200 gold, completes the quest and
 * switches to the quest completion state.
 */
using UnityEngine;
using System.Xml.Serialization;

public class UnlockRacesQuestHandler : QuestHandlerBase
{
	public UnlockRacesQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(SetStateEvent));
	}
	
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		if (_event.newState == KingdomState.Normal && KingdomManager.kingdom.Gold >= 200)
		{
			parentQuest.Complete = true;
			EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
		}
	}
}
