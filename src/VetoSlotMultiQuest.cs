using System;
using System.Collections.Generic;

/// <summary>
/// With a building upgraded (its quest, _requiredQuest, complete), the kingdom gets one more veto
/// slot.
/// </summary>
public class VetoSlotMultiQuest : MultiQuestBase
{
    public VetoSlotMultiQuest(Type _requiredQuest)
    {
        requiredQuests.Add(_requiredQuest);
        active = true;
        hidden = true;
    }

    /// <summary>
    /// The slot is added here rather than as a completion event: the slot event goes into the
    /// kingdom's history itself, so a save must not add it a second time.
    /// </summary>
    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new AddVetoSlotEvent());

        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_VetoSlot_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_VetoSlot_Heading"), panels)));
    }
}
