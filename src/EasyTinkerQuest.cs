/*
 * Sets up a victory quest that starts active and hidden, lists only the tinker class, pays 150 and
 * counts one win of a given dungeon as its goal.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// First challenge of the tinker: win EasyTinkerDungeon as a tinker.
/// </summary>
public class EasyTinkerQuest : VictoryQuestBase
{
    public EasyTinkerQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassTinker));
        reward = 150;
        dungeonGoal.Add(typeof(EasyTinkerDungeon), 1);

        // Completing this quest raises a quest queue event with the next tinker quest's type.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TinkerQuest_02));

        name = TextManager.getTextManager().GetText("Quest_EasyTinker_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyTinker_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Tinker01");
    }

    public override void DoCompletionToast()
    {
        // Builds one text panel from the completion text, wraps it in a quest toast and queues
        // that as a UI event.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyTinker_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
