/*
 * Sets up a victory quest that starts active and hidden, lists only the wizard class, pays 150 and
 * counts one win of a given dungeon as its goal.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// First challenge of the wizard: win WizardGatewayDungeon as a wizard.
/// </summary>
public class EasyWizardQuest : VictoryQuestBase
{
    public EasyWizardQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassWizard));
        reward = 150;
        dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);

        // On completion a quest queue event is raised with the next wizard quest's type.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WizardQuest_02));

        name = TextManager.getTextManager().GetText("Quest_EasyWizard_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyWizard_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Wizard01");
    }

    public override void DoCompletionToast()
    {
        // A single text panel with the completion text is wrapped in a quest toast and queued as a
        // UI event.
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWizard_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
