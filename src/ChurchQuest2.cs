/*
 * Sets up a hidden quest for a level-2 or level-3 church that queues EasyMonkQuest and
 * ChurchQuest3. Its completion then posts two toasts, the monk class and an enemy panel carrying
 * the advisor's church upgrade line.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChurchQuest2 : BuildingQuestBase {
  
	public ChurchQuest2() 
	{
		this.buildings.Add(typeof(Church_lvl2));
		this.buildings.Add(typeof(Church_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(EasyMonkQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ChurchQuest3)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassMonk(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level1To2"), @base));
		// Posted after the class toast, so the monk panel comes first; the enemy shown is a
		// Serpent built with 11.
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Serpent(11), list)));
	}
}
