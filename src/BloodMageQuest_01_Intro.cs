/*
 * Building quest whose buildings list holds only WizardsTower_lvl3; on completion it queues
 * BloodMageQuest_01.
 */
using UnityEngine;

public class BloodMageQuest_01_Intro : BuildingQuestBase
{
	public BloodMageQuest_01_Intro()
	{
		buildings.Add(typeof(WizardsTower_lvl3));
		anyOneBuilding = true;
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(BloodMageQuest_01));
		
		// These literal strings replace the defaults that BuildingQuestBase's constructor sets,
		// because the base constructor runs first.
		name = "WIZARD TOWER LVL 3";
		description = "YOU NEED BLOODMAGE BEFORE BLOODMAGE QUESTS HAPPEN";
	}
}
