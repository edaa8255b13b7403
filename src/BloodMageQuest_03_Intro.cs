/*
 * Requires BridgeTrollQuest01 and queues BloodMageQuest_03; BloodMageQuest_02 queues this intro.
 */
using UnityEngine;

public class BloodMageQuest_03_Intro : MultiQuestBase
{
	public BloodMageQuest_03_Intro()
	{
		requiredQuests.Add(typeof (BridgeTrollQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (BloodMageQuest_03));
	}
}
