/*
 * Configures a hidden quest that places FindTinkerSetPiece in GlobalSecretRegion02 under
 * FindTinkerQuestHandler. On completion a codex event adds ClassTinker by its type name.
 * DoCompletionToast posts an Advisor speech panel inside a class toast built around a new
 * ClassTinker instance.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindTinkerQuest : QuestBase
{
	public FindTinkerQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindTinkerSetPiece);
		// Unlike the Chemist and Crusader quests, which use GlobalRegion01, this one uses the
		// secret region type.
		this.regionType = typeof(GlobalSecretRegion02);
		this.questHandlerType = typeof(FindTinkerQuestHandler);
		this.AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]
		{
			typeof(ClassTinker).ToString()
		});
		this.name = "hurhsadgasdg";
		this.description = "dfgasdgsd";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTinker_Completion01"), sprite));
		// Uses a class toast, so the toast is tied to the unlocked class rather than to this quest
		// object.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTinker(), list)));
	}
}
