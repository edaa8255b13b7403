/*
 * A hidden building quest met by ThiefDen_lvl2 or lvl3, queued by ThiefDenQuest1. It queues
 * EasyRogueQuest and ThiefDenQuest3. Its completion toast posts a ClassRogue panel and then an
 * enemy panel with advisor dialogue.
 */
using UnityEngine;
using System.Collections.Generic;


public class ThiefDenQuest2 : BuildingQuestBase
{
    public ThiefDenQuest2()
    {

        // Level 1 is not in this list, so a level-1 den alone does not satisfy this step.
        buildings.Add(typeof(ThiefDen_lvl2));
        buildings.Add(typeof(ThiefDen_lvl3));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyRogueQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ThiefDenQuest3) });

    }

    public override void DoCompletionToast()
    {
        // The class toast is posted before the enemy toast.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassRogue())));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new UnityEngine.Vector4(0f, 0f, 128, 128), 3f, 3f);
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level1To2"), sprite));

        // The enemy panel shows a Gorgon built with 11 and carries the single advisor speech
        // panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Gorgon(11), info)));


    }
}
