/*
 * Defines the class-unlock quest queued by RatMonarchClassQuestIntro. Its victory goal is
 * DemonLibraryDungeon with a count of 1, and minClassCount is 3. On completion it adds the
 * ClassRatMonarch codex entry and shows a class toast that carries four dialogue panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class RatMonarchClassQuest : VictoryQuestBase
{
    public RatMonarchClassQuest()
    {
        dungeonGoal.Add(typeof(DemonLibraryDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 3;
        name = TextManager.getTextManager().GetText("Quest_RatMonarchClass_Name");
        description = TextManager.getTextManager().GetText("Quest_RatMonarchClass_Description");

        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] { typeof(ClassRatMonarch).ToString() });

        // This is the same buildingPos, (15, 4), that GorgonClassQuest uses.
        buildingPos = new Vector2(15f, 4f);

		customRewardSpriteNum = 22539;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockClass");
    }

    /// <summary>
    /// Builds a list of info panels and passes it to ToastClassPanel.CreateNew together with the
    /// class. The panels run speech, speech, plain text, speech, each drawn from a numbered text
    /// key.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> infos = new List<ToastInfoPanelBase>();
        // One portrait sprite is loaded here. Each speech panel is given its own CloneSprite of it
        // at the same 3 by 3 scale, so ratTalkSprite itself is never handed to a panel.
        SpriteBase ratTalkSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/RatMonarch", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        // TextManager.Text is used here instead of getTextManager().GetText.
        infos.Add(ToastInfoSpeechPanel.CreateNew(TextManager.Text("Quest_RatMonarchClass_Toast_01"), SpriteLoader.GetSpriteLoader().CloneSprite(ratTalkSprite, 3f, 3f)));
        infos.Add(ToastInfoSpeechPanel.CreateNew(TextManager.Text("Quest_RatMonarchClass_Toast_02"), SpriteLoader.GetSpriteLoader().CloneSprite(ratTalkSprite, 3f, 3f)));
        infos.Add(ToastInfoTextPanel.CreateNew(TextManager.Text("Quest_RatMonarchClass_Toast_03")));
        infos.Add(ToastInfoSpeechPanel.CreateNew(TextManager.Text("Quest_RatMonarchClass_Toast_04"), SpriteLoader.GetSpriteLoader().CloneSprite(ratTalkSprite, 3f, 3f)));

        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassRatMonarch(), infos)));

    }
    
}
