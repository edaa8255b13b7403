using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// First-commit parts that nothing used to reach, met from the start as a player meets them.
public class ReachedPartsTests
{
	// A kingdom after the tutorial in which the advisor tasks are unlocked (the completion that
	// StimulateEconomyQuest gives TaskUnlockQuest), saved and played from the start screen.
	static void KingdomWithTasks(string _name)
	{
		DungeonTests.NewRun(_name);
		KingdomManager.kingdom.History.Add(new QuestCompleteEvent(typeof(TutorialLiveFireQuest)));
		KingdomManager.kingdom.History.Add(new QuestCompleteWithoutRewardEvent(typeof(TaskUnlockQuest)));
		SaveData save = KingdomManager.GetKingdomSaveData();
		save.KingdomGold = 150;
		new FileIO().SerializeAndSave(save, _name, save.OrderStamp + 1, false);
		KingdomTests.PlayProfile(_name);
	}

	[Fact]
	public void TheAdvisorOffersTheCorrosionCurseManaBurnAndWeakenTasks()
	{
		UnityEngine.Random.seed = 18;
		KingdomWithTasks("RRPTasks");
		Type[] wanted = { typeof(GetCorrosionTask), typeof(GetCurseTask), typeof(GetManaBurnTask), typeof(GetWeakenTask) };
		HashSet<Type> offered = new HashSet<Type>();
		for (int i = 0; i < 40 && !wanted.All(offered.Contains); i++)
		{
			Assert.Contains(typeof(TaskUnlockQuest), KingdomManager.questManager.CompleteQuests);
			foreach (TaskBase task in InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks)
			{
				Assert.False(task.IsEmpty);
				offered.Add(task.GetType());
			}
			KingdomTests.PlayProfile("RRPTasks");
		}
		Assert.Subset(offered, new HashSet<Type>(wanted));
	}
}
