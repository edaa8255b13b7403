/*
 * Requires BridgeTrollQuest01, which WarriorGatewayQuest01 queues, and then queues
 * BerserkerQuest_02 on completion.
 */
using UnityEngine;

public class BerserkerQuest_02_Intro : MultiQuestBase
{
	public BerserkerQuest_02_Intro()
	{
		requiredQuests.Add(typeof (BridgeTrollQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (BerserkerQuest_02));
	}
}
