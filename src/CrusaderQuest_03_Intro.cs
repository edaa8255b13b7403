/*
 * Requires FindGoblinsQuest and CrusaderQuest_02, then queues CrusaderQuest_03; EasyCrusaderQuest
 * queues this intro.
 */
using UnityEngine;

public class CrusaderQuest_03_Intro : MultiQuestBase
{
	public CrusaderQuest_03_Intro()
	{
		requiredQuests.Add(typeof (FindGoblinsQuest));
		requiredQuests.Add(typeof(CrusaderQuest_02));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (CrusaderQuest_03));
	}
}
