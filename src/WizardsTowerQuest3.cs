/*
 * A hidden building quest met only by WizardsTower_lvl3, queued by WizardsTowerQuest2. It queues
 * EasyBloodMageQuest. Its completion toast posts a ClassBloodmage panel and then a Golem enemy
 * panel with advisor dialogue.
 */
using UnityEngine;
using System.Collections.Generic;


public class WizardsTowerQuest3 : BuildingQuestBase
{
    public WizardsTowerQuest3()
    {

        buildings.Add(typeof(WizardsTower_lvl3));
        // With one entry in the list, anyOneBuilding makes no difference to which building counts.
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyBloodMageQuest) });

    }

    public override void DoCompletionToast()
    {
        // The class toast is posted before the enemy toast.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassBloodmage())));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new UnityEngine.Vector4(0f, 0f, 128, 128), 3f, 3f);
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level2To3"), sprite));

        // The enemy panel shows a Golem built with 11 and carries the advisor line.
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Golem(11), info)));

    }
}
