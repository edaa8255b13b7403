/*
 * Sets up a victory quest that starts active and hidden, lists only the thief class, pays 150 and
 * counts one win of a given dungeon as its goal.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// First challenge of the thief: win EasyThiefDungeon as a thief.
/// </summary>
public class EasyThiefQuest : VictoryQuestBase
{
    public EasyThiefQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassThief));
        reward = 150;
        dungeonGoal.Add(typeof(EasyThiefDungeon), 1);

        // On completion this raises a quest queue event carrying the next thief quest's type.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(ThiefQuest_03_Intro));

        name = TextManager.getTextManager().GetText("Quest_EasyThief_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyThief_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Thief01");
    }

    public override void DoCompletionToast()
    {
        // One text panel with the completion text goes into a quest toast, which is queued as a UI
        // event.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyThief_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
