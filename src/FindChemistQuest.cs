/*
 * Configures a hidden quest that places FindChemistSetPiece in GlobalRegion01 under
 * FindChemistQuestHandler. Its one completion event adds the Chemist codex entry. The override
 * posts a class toast with an Advisor portrait speech panel rather than a quest toast.
 * FindChemistQuestIntro queues this quest.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindChemistQuest : QuestBase
{
	public FindChemistQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindChemistSetPiece);
		this.regionType = typeof(GlobalRegion01);
		this.questHandlerType = typeof(FindChemistQuestHandler);
		// The codex event receives the class name as a string, via Type.ToString, rather than the
		// Type itself.
		this.AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]
		{
			typeof(ClassChemist).ToString()
		});
		this.name = "Chemist unlock";
		this.description = "Chemist unlock quest, subdungeon";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindChemist_Completion01"), sprite));
		// The toast is a ToastClassPanel around a newly constructed ClassChemist, not a
		// ToastQuestPanel around this quest.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassChemist(), list)));
	}
}
