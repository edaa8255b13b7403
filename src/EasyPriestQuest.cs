/*
 * Sets up a victory quest that starts active and hidden, lists only the priest class, pays a
 * reward of 150 and counts one win of a given dungeon as its goal.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// First challenge of the priest: win EasyPriestDungeon as a priest.
/// </summary>
public class EasyPriestQuest : VictoryQuestBase
{
    public EasyPriestQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassPriest));
        reward = 150;
        dungeonGoal.Add(typeof(EasyPriestDungeon), 1);


        name = TextManager.getTextManager().GetText("Quest_EasyPriest_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyPriest_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Priest01");
    }

    public override void DoCompletionToast()
    {
        // Wraps a single text panel holding the completion text in a quest toast, and queues that
        // toast as a UI event instead of drawing it here.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyPriest_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
