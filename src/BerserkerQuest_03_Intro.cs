/*
 * Lists two required quests, ShiftingDungeonQuest01 and FindMysteraQuest, and queues
 * BerserkerQuest_03 on completion; BerserkerQuest_02 queues this intro.
 */
using UnityEngine;

public class BerserkerQuest_03_Intro : MultiQuestBase
{
	public BerserkerQuest_03_Intro()
	{
		requiredQuests.Add(typeof (ShiftingDungeonQuest01));
		requiredQuests.Add(typeof(FindMysteraQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof (BerserkerQuest_03));
	}
}
