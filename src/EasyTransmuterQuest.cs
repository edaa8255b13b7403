/*
 * Sets up a victory quest that starts active and hidden, lists only the transmuter class, pays 150
 * and counts one win of a given dungeon as its goal, with two follow-up quests on completion.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// First challenge of the transmuter: win GnomeDungeon as a transmuter.
/// </summary>
public class EasyTransmuterQuest : VictoryQuestBase
{
    public EasyTransmuterQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassTransmuter));
        reward = 150;
        dungeonGoal.Add(typeof(GnomeDungeon), 1);

        // Two quest queue events are registered, so a single completion queues both follow-up
        // quest types.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TransmuterQuest_02));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TransmuterQuest_03_Intro));

        name = TextManager.getTextManager().GetText("Quest_EasyTransmuter_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyTransmuter_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Transmuter01");
    }

    public override void DoCompletionToast()
    {
        // One text panel with the completion text is wrapped in a quest toast and queued as a UI
        // event.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyTransmuter_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
