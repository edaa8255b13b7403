/*
 * Sets up a hidden building quest over four guild-type buildings that unlocks the BlackSmith_lvl1
 * upgrade and queues BlacksmithQuest3. Its completion events also add and then complete two
 * advisor preparation tutorials, add both second-guild quests and close them without reward. The
 * completion toast is an advisor speech panel wrapped in the new-building-upgrade toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlacksmithQuest2 : BuildingQuestBase {
  
	public BlacksmithQuest2() 
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl3));
		this.buildings.Add(typeof(ThiefDen_lvl2));
		this.buildings.Add(typeof(Church_lvl2));
		this.buildings.Add(typeof(WizardsTower_lvl2));
		// With anyOneBuilding set true, one listed building such as Church_lvl2 is configured to
		// be enough rather than all four.
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), new object[]{typeof(BlackSmith_lvl1)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(BlacksmithQuest3)});
		// Each advisor quest is registered for addition before its completion event, so the list
		// adds both tutorials and then completes both.
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutExplainPreparationQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutExplainPreparationQuest_2)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutExplainPreparationQuest)});
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[]{typeof(AdvisorTutExplainPreparationQuest_2)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(SecondGuildQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(SecondGuildQuestAlt)});
		// Both second-guild variants are closed with the no-reward event, whichever of them was
		// open.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(SecondGuildQuest)});
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(SecondGuildQuestAlt)});
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The advisor portrait is taken from a 128x128 rect at offset 0,0 and scaled by 3 on each
		// axis.
		SpriteBase @base = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level1To2"), @base));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), list)));
	}
}
