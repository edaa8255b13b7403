using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Find the naga (FindNagaEvent, in a dungeon's set piece): the naga city opens on the map.
/// </summary>
public class FindNagaQuest : QuestBase
{
    public FindNagaQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(FindEventQuestHandler);
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NagaCityDungeon_Building) });
        name = TextManager.getTextManager().GetText("Quest_FindNaga_Name");
        description = TextManager.getTextManager().GetText("Quest_FindNaga_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindNaga_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
