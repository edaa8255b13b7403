/*
 * A hidden quest derived directly from QuestBase. It sets no goal fields here and names
 * TownCrierQuestHandler as its handler type. TownCrierQuestIntro queues it. On completion it
 * queues RatMonarchClassQuestIntro and FindChemistQuestIntro and spawns the TownCrier building.
 * Its toast is a headed text panel with five dialogue entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class TownCrierQuest: QuestBase
{
    public TownCrierQuest()
    {
        active=true;
        hidden = true;

        questHandlerType = typeof(TownCrierQuestHandler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(RatMonarchClassQuestIntro) });
        // These two intros are queued in the order listed.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindChemistQuestIntro) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(TownCrier) });

        name = "Town Crier Quest";
        description = "Unlock the audit zeppelin by getting over 1000 gold...";
    }

    public override void DoCompletionToast()
    {
        // The panels run text, speech, text, text, speech, each from a numbered text key.
        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();

        // The advisor sprite is never passed in directly; each speech panel gets its own
        // CloneSprite of it.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Completion_01")));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Completion_02"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Completion_03")));
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Completion_04")));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Completion_05"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));

        // The whole list is wrapped in a ToastTextPanel under the heading text key.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_TownCrier_Heading"), info)));
    }
}
