/*
 * A hidden quest that starts active and is completed through FindEventQuestHandler. Its completion
 * event is a BuildingSpawnEvent for OrcHome_lvl0, and DoCompletionToast queues a quest toast with
 * a single text panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Meet the orcs in a dungeon (FindOrcsEvent): their quarter appears in the kingdom.
/// </summary>
public class FindOrcsQuest : QuestBase
{
    public FindOrcsQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(FindEventQuestHandler);
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(OrcHome_lvl0) });
        name = TextManager.getTextManager().GetText("Quest_FindOrcs_Name");
        description = TextManager.getTextManager().GetText("Quest_FindOrcs_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindOrcs_Completion")));
        // The toast is queued as an event, so the UI shows it when the queue is processed.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
