/*
 * The player's first move completes the quest and locks its completion; later moves find it
 * complete and do nothing.
 */
using UnityEngine;
using System.Xml.Serialization;

public class UnlockExplorerQuestHandler : QuestHandlerBase
{
	public UnlockExplorerQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(MoveEvent));
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		if (!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
		}
	}
}
