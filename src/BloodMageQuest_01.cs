/*
 * Hidden bloodmage accolade quest on WarriorGatewayDungeon, the same dungeon that
 * WarriorGatewayQuest01 targets, and queued by BloodMageQuest_01_Intro. Completion queues
 * BloodMageQuest_02_Intro. Only name and description text are set, and DoCompletionToast is not
 * overridden.
 */
using UnityEngine;

public class BloodMageQuest_01 : AccoladeQuestBase
{
	public BloodMageQuest_01()
	{
		
		active = true;
		hidden = true;
		classList.Add(typeof(ClassBloodmage));
		accolade = typeof(FaithlessAccolade);

		dungeonType = typeof(WarriorGatewayDungeon);
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(BloodMageQuest_02_Intro)
		});
		
		
		name = TextManager.getTextManager().GetText("Quest_Bloodmage01_Name");
		description = TextManager.getTextManager().GetText("Quest_Bloodmage01_Description");
		
        buildingPos = new Vector2(4.2f, 6.5f);
    }
}
