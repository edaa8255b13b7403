/*
 * Requires WarriorGatewayQuest01 and FindDraculQuest, then queues BloodMageQuest_02; both
 * BloodMageQuest_01 and EasyBloodMageQuest queue this intro.
 */
using UnityEngine;

public class BloodMageQuest_02_Intro : MultiQuestBase
{
	public BloodMageQuest_02_Intro()
	{
		requiredQuests.Add(typeof (WarriorGatewayQuest01));
		requiredQuests.Add(typeof(FindDraculQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (BloodMageQuest_02));
	}
}
