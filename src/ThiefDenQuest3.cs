/*
 * A hidden building quest met only by ThiefDen_lvl3, queued by ThiefDenQuest2. It queues
 * EasyAssassinQuest. Its completion toast posts a ClassAssassin panel and then a Bandit enemy
 * panel with advisor dialogue.
 */
using UnityEngine;
using System.Collections.Generic;


public class ThiefDenQuest3 : BuildingQuestBase
{
    public ThiefDenQuest3()
    {

        buildings.Add(typeof(ThiefDen_lvl3));
        // With one entry in the list, anyOneBuilding makes no difference to which building counts.
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyAssassinQuest) });

    }

    public override void DoCompletionToast()
    {
        // The class toast is posted before the enemy toast.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassAssassin())));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new UnityEngine.Vector4(0f, 0f, 128, 128), 3f, 3f);
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level2To3"), sprite));

        // The enemy panel shows a Bandit built with 11 and carries the advisor line.
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Bandit(11), info)));

    }
}
