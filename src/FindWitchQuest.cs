/*
 * Sets up a visible quest tied to TundraRegion02 and WitchSetPiece02, with FindWitchQuestHandler
 * as its handler type. Completion spawns the Witch_lvl0 building and queues WitchHutQuest1. The
 * completion toast is a witch speech panel inside the quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindWitchQuest : QuestBase {
  
	public FindWitchQuest() 
	{
		this.questHandlerType = typeof(FindWitchQuestHandler);
		this.regionType = typeof(TundraRegion02);
		this.setPiece = typeof(WitchSetPiece02);
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(Witch_lvl0)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(WitchHutQuest1)});
		this.active = true;
		this.hidden = false;
		this.name = TextManager.getTextManager().GetText("Quest_FindWitch_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindWitch_Description");
		this.questInfoHeader = TextManager.getTextManager().GetText("Quest_FindWitch_Info_Header");
		this.questInfoTooltip = TextManager.getTextManager().GetText("Quest_FindWitch_Info_Tooltip");
		// The info header, tooltip and sprite number feed the quest info display, alongside the
		// name and description.
		this.questInfoSpriteNum = 3084;
		this.buildingPos = new Vector2(14.5f, 8f);
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Uses the witch portrait instead of the advisor, with the same 128x128 rect and 3x scale
		// as the other speech toasts.
		SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindWitch_Completion_01"), @base));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
