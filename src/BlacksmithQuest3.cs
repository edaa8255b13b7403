/*
 * Sets up the next step after BlacksmithQuest2: a hidden quest over the level-3 thief den, church
 * and wizard tower that unlocks the BlackSmith_lvl2 upgrade and shows the advisor's level-2-to-3
 * speech.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlacksmithQuest3 : BuildingQuestBase {
  
	public BlacksmithQuest3() 
	{
		this.buildings.Add(typeof(ThiefDen_lvl3));
		this.buildings.Add(typeof(Church_lvl3));
		this.buildings.Add(typeof(WizardsTower_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		// This is its only completion event, so the chain queues no further blacksmith quest here.
		AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), new object[]{typeof(BlackSmith_lvl2)});
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level2To3"), @base));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), list)));
	}
}
