/*
 * A hidden quest that starts active and is completed through FindEventQuestHandler. Its completion
 * event is a BuildingSpawnEvent for GoblinHome_lvl0, and DoCompletionToast queues a quest toast
 * that holds one text panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Meet the goblins in a dungeon (FindGoblinsEvent): their quarter appears in the kingdom.
/// </summary>
public class FindGoblinsQuest : QuestBase
{
    public FindGoblinsQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(FindEventQuestHandler);
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(GoblinHome_lvl0) });
        name = TextManager.getTextManager().GetText("Quest_FindGoblins_Name");
        description = TextManager.getTextManager().GetText("Quest_FindGoblins_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindGoblins_Completion")));
        // The toast goes through the event queue instead of being shown directly, so the UI shows
        // it when that event is processed.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
