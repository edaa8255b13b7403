/*
 * Requires CultQuest01 and queues AssassinQuest_03; AssassinQuest_01 queues this intro on
 * completion.
 */
using UnityEngine;

public class AssassinQuest_03_Intro : MultiQuestBase
{
	public AssassinQuest_03_Intro()
	{
		requiredQuests.Add(typeof (CultQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (AssassinQuest_03));
	}
}
