/*
 * Sets up a hidden alternative to CityExpansionQuest with a reward of 100, configured so that a
 * single starting dungeon reaching a count of 5 is enough. Its completion events repeat the
 * sibling's demolish and new-dungeon spawns without the extra false argument or the
 * spawn-then-demolish step. They queue the same three economy quests, offer the same seven
 * accolades and close CityExpansionQuest without reward. The completion toast reuses three of the
 * sibling's texts.
 */
using System.Collections.Generic;

public class CityExpansionQuest2 : VictoryQuestBase {
  
	public CityExpansionQuest2() 
	{
		this.dungeonGoal.Add(typeof(StartingDungeon01), 5);
		this.dungeonGoal.Add(typeof(StartingDungeon02), 5);
		this.dungeonGoal.Add(typeof(StartingDungeon03), 5);
		this.active = true;
		this.hidden = true;
		// True here, so for example a count of 5 on StartingDungeon02 alone is configured to
		// satisfy the goal.
		this.anyOneDungeon = true;
		this.reward = 100;
		// Unlike the matching events in CityExpansionQuest, these demolish events carry no false
		// argument.
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon01_Building)});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon02_Building)});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(StartingDungeon03_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(HalflingDungeon_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(GnomeDungeon_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(SimpleDungeon01_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyQuest02)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(StimulateEconomyMultiQuest)});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new CheekyAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new MaxLevelAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new NoConversionAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new PotionAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new SpecialistAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new UnstoppableAccolade()});
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[]{new WarmongerAccolade()});
		// This closes the sibling quest without reward, so only one of the two expansion quests
		// pays out.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(CityExpansionQuest)});
		this.name = TextManager.getTextManager().GetText("Quest_CityExpansionB_Name");
		this.description = TextManager.getTextManager().GetText("Quest_CityExpansionB_Description");
	}
  
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Only the first line uses a B key; the remaining three reuse the A completion texts.
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionB_Complete01")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete02")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete03")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_CityExpansionA_Complete04")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
