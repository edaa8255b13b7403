/*
 * Sets up the second trophy quest: it needs five trophies, pays 200, and starts active but hidden.
 * On completion it queues a toast that holds one text panel with the completion message.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The taxidermist's second quest: sell the trophies of five kinds of monster.
/// </summary>
public class Trophy02Quest : TrophyQuestBase
{
    public Trophy02Quest()
    {
        numTrophies = 5;
        active = true;
        hidden = true;
        reward = 200;
        name = TextManager.getTextManager().GetText("Quest_Trophy02_Name");
        description = TextManager.getTextManager().GetText("Quest_Trophy02_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02_Completion")));
        // The toast is queued as an event rather than shown directly.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
