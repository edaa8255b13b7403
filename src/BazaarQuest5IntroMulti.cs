/// <summary>
/// Configures a hidden multi-quest over BankQuest2 and RevenantDungeonQuest01, with numberNeeded
/// set to 2 to equal the count of required quests, and queues BazaarQuest5Intro on completion.
/// </summary>
public class BazaarQuest5IntroMulti : MultiQuestBase {
  
	public BazaarQuest5IntroMulti() 
	{
		this.active = true;
		this.hidden = true;
		this.numberNeeded = 2;
		this.requiredQuests.Add(typeof(BankQuest2));
		this.requiredQuests.Add(typeof(RevenantDungeonQuest01));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(BazaarQuest5Intro)});
		this.name = "BAZAAR QUEST 5 INTRO MULTI";
		this.description = "revenant dungeon cleared before the deep swamp quest appears";
	}
}
