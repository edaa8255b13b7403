/*
 * Configures a hidden quest that places FindTransmuterSetPiece in ForestRegion02 under
 * FindTransmuterQuestHandler. On completion a codex event adds ClassTransmuter by its type name.
 * The toast holds two speech panels that share one portrait. FindBinlorQuest queues this quest
 * when it completes.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindTransmuterQuest : QuestBase
{
	public FindTransmuterQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindTransmuterSetPiece);
		this.regionType = typeof(ForestRegion02);
		this.questHandlerType = typeof(FindTransmuterQuestHandler);
		this.AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]
		{
			typeof(ClassTransmuter).ToString()
		});
		this.name = "TRANSMUTER QUEST";
		this.description = "TRANSMUTER QUEST";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The Transmuter portrait is loaded once here.
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/HumanFem/Transmuter", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		// The second panel gets the result of CloneSprite, not the same sprite reference as the
		// first.
		SpriteBase sprite2 = SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuter_Completion01"), sprite));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuter_Completion02"), sprite2));
		// Both speech lines, in key order 01 then 02, go into a single class toast.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTransmuter(), list)));
	}
}
