/*
 * Sets up the final church step: a level-3 church queues PaladinQuest_01_Intro and posts the
 * paladin class toast, then a DragonSpawn(11) enemy panel with the advisor's level-2-to-3 speech.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChurchQuest3 : BuildingQuestBase {
  
	public ChurchQuest3() 
	{
		// Only one building is listed, so anyOneBuilding leaves a single choice here.
		this.buildings.Add(typeof(Church_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(PaladinQuest_01_Intro)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPaladin(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level2To3"), @base));
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new DragonSpawn(11), list)));
	}
}
