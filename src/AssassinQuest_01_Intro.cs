/*
 * Requires PriestGatewayQuest01 and queues AssassinQuest_01 on completion; EasyAssassinQuest
 * queues this intro.
 */
using UnityEngine;

public class AssassinQuest_01_Intro : MultiQuestBase
{
	public AssassinQuest_01_Intro()
	{
		requiredQuests.Add(typeof (PriestGatewayQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (AssassinQuest_01));
	}
}
