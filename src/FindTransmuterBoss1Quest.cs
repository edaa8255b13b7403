/*
 * First of three chained item quests. It places FindTransmuterBoss1SetPiece in GnomeDungeon,
 * handled by the shared ItemQuestHandler, and targets TransmuterStoneHeartItem. On completion it
 * queues FindTransmuterBoss2Quest. Boss2 queues Boss3, and Boss3 ends the chain with a Transmuter
 * class toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindTransmuterBoss1Quest : ItemQuestBase
{
	public FindTransmuterBoss1Quest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindTransmuterBoss1SetPiece);
		this.dungeonType = typeof(GnomeDungeon);
		this.questHandlerType = typeof(ItemQuestHandler);
		// item holds the Type of the target item, not an instance of it.
		this.item = typeof(TransmuterStoneHeartItem);
		// The only completion event, which hands the chain to the second boss quest.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindTransmuterBoss2Quest)
		});
		this.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Description");
		this.buildingPos = new Vector2(8f, 9.5f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
