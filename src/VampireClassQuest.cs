/*
 * Defines the class-unlock quest queued by VampireClassQuestIntro. Its victory goal is
 * ViciousSteelHallDungeon with a count of 1, and minClassCount is 3. On completion it adds the
 * ClassVampire codex entry and shows a class toast.
 */
using UnityEngine;

public class VampireClassQuest : VictoryQuestBase
{
    public VampireClassQuest()
    {
        dungeonGoal.Add(typeof(ViciousSteelHallDungeon),1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_VampireClass_Name");
        description = TextManager.getTextManager().GetText("Quest_VampireClass_Description");

        // The codex event receives the string form of the ClassVampire type, not the Type object
        // itself.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] { typeof(ClassVampire).ToString() });

        buildingPos = new Vector2(17.2f, 9f);

		customRewardSpriteNum = 22541;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassVampire())));
    }

}
