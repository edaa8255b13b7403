/*
 * Defines the class-unlock quest queued by HalfDragonQuestIntro. Its victory goal is
 * DragonIsleDungeon with a count of 1, and minClassCount is 3. On completion it adds the
 * ClassHalfDragon codex entry and shows a class toast.
 */
using UnityEngine;

public class HalfDragonQuest : VictoryQuestBase
{
    public HalfDragonQuest()
    {
        dungeonGoal.Add(typeof(DragonIsleDungeon),1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_HalfDragon_Name");
        description = TextManager.getTextManager().GetText("Quest_HalfDragon_Description");

        // The codex event receives the string form of the ClassHalfDragon type, not the Type
        // object itself.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] { typeof(ClassHalfDragon).ToString() });


        buildingPos = new Vector2(2.5f, 13.1f);

		customRewardSpriteNum = 22540;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");

    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassHalfDragon())));
    }

}
