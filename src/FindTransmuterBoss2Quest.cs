/*
 * Second link of the Transmuter boss chain. It places FindTransmuterBoss2SetPiece in
 * PriestGatewayDungeon through ItemQuestHandler and targets TransmuterIceHeartItem. On completion
 * it queues FindTransmuterBoss3Quest. Its toast is one localized text panel inside a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindTransmuterBoss2Quest : ItemQuestBase
{
	public FindTransmuterBoss2Quest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindTransmuterBoss2SetPiece);
		// Each link of the chain uses a different dungeon: GnomeDungeon, then PriestGatewayDungeon
		// here, then ThiefGatewayDungeon.
		this.dungeonType = typeof(PriestGatewayDungeon);
		this.questHandlerType = typeof(ItemQuestHandler);
		this.item = typeof(TransmuterIceHeartItem);
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindTransmuterBoss3Quest)
		});
		this.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Description");
		// buildingPos differs for each boss quest in the chain.
		this.buildingPos = new Vector2(15.5f, 10.5f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
