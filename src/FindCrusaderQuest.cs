/*
 * Configures a hidden quest that places FindCrusaderSetPiece in GlobalRegion01 under
 * FindCrusaderQuestHandler. On completion a codex event adds ClassCrusader by its type name.
 * DoCompletionToast shows an Advisor portrait speech line inside a class toast built around a new
 * ClassCrusader instance.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindCrusaderQuest : QuestBase
{
	public FindCrusaderQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindCrusaderSetPiece);
		this.regionType = typeof(GlobalRegion01);
		this.questHandlerType = typeof(FindCrusaderQuestHandler);
		// The codex entry is keyed by the string form of the class type.
		this.AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]
		{
			typeof(ClassCrusader).ToString()
		});
		this.name = "hurhsadgasdg";
		this.description = "dfgasdgsd";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Loads the portrait sprite fresh on each call and passes it to the speech panel below.
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindCrusader_Completion01"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassCrusader(), list)));
	}
}
