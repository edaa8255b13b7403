/*
 * A hidden building quest met by WizardsTower_lvl2 or lvl3, queued by WizardsTowerQuest1. It
 * queues EasySorcererQuest and WizardsTowerQuest3. Its completion toast posts a ClassSorcerer
 * panel and then a Goat enemy panel with advisor dialogue.
 */
using UnityEngine;
using System.Collections.Generic;


public class WizardsTowerQuest2 : BuildingQuestBase
{
    public WizardsTowerQuest2()
    {

        // Level 1 is not in this list, so a level-1 tower alone does not satisfy this step.
        buildings.Add(typeof(WizardsTower_lvl2));
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasySorcererQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WizardsTowerQuest3) });

    }

    public override void DoCompletionToast()
    {
        // The class toast is posted before the enemy toast.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassSorcerer())));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new UnityEngine.Vector4(0f, 0f, 128, 128), 3f, 3f);
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level1To2"), sprite));

        // The enemy panel shows a Goat built with 11 and carries the single advisor speech panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Goat(11), info)));


    }
}
