/*
 * A hidden building quest that completes on any Wizards Tower of level 1 to 3. It queues
 * EasyWizardQuest, the next tower step and a veto-slot quest, and shows a ClassWizard toast.
 */
using UnityEngine;


public class WizardsTowerQuest1 : BuildingQuestBase
{
    public WizardsTowerQuest1()
    {

        buildings.Add(typeof(WizardsTower_lvl1));
        buildings.Add(typeof(WizardsTower_lvl2));
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyWizardQuest) });
        // WizardsTowerQuest2 takes over for levels 2 and up.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WizardsTowerQuest2) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(VetoSlotMultiQuest_Wizard) });
    }

    public override void DoCompletionToast()
    {
        // Only the class panel is shown here, with no extra info panels.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassWizard())));
    }
}
