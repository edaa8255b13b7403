/*
 * Whenever kingdom gold is animated, completes the quest if the kingdom holds at least 1000 gold
 * and switches the kingdom into its quest completion state.
 */
using UnityEngine;
using System.Xml.Serialization;

public class TownCrierQuestHandler : QuestHandlerBase
{
	private bool victory = false;
	
	public TownCrierQuestHandler (QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(AnimKingdomGoldEvent));
	}
	
	public virtual void ProcessGameEvent(AnimKingdomGoldEvent _event)
	{
		if (KingdomManager.kingdom.Gold >= 1000)
		{
			this.parentQuest.Complete = true;
			EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
		}
	}
}
