/*
 * Defines the class-unlock quest queued by GorgonClassQuestIntro. Its victory goal is
 * NagaCityDungeon with a count of 1, and minClassCount is 3. On completion it adds the ClassGorgon
 * codex entry and shows a class toast.
 */
using UnityEngine;

public class GorgonClassQuest : VictoryQuestBase
{
    public GorgonClassQuest()
    {
        dungeonGoal.Add(typeof(NagaCityDungeon),1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_GorgonClass_Name");
        description = TextManager.getTextManager().GetText("Quest_GorgonClass_Description");

        // The codex event receives the string form of the ClassGorgon type, not the Type object
        // itself.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] { typeof(ClassGorgon).ToString() });

        buildingPos = new Vector2(15f, 4f);

		customRewardSpriteNum = 22542;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassGorgon())));
    }

}
