/*
 * Last link of the Transmuter boss chain. It places FindTransmuterBoss3SetPiece in
 * ThiefGatewayDungeon and targets TransmuterRockHeartItem. It registers no completion events, so
 * the chain stops here. Its toast override posts two toasts instead of one.
 */
using System.Collections.Generic;
using UnityEngine;
public class FindTransmuterBoss3Quest : ItemQuestBase
{
	public FindTransmuterBoss3Quest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(FindTransmuterBoss3SetPiece);
		this.dungeonType = typeof(ThiefGatewayDungeon);
		this.questHandlerType = typeof(ItemQuestHandler);
		this.item = typeof(TransmuterRockHeartItem);
		this.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Description");
		this.buildingPos = new Vector2(8.7f, 5.7f);
	}

	/// <summary>
	/// Adds the quest toast first and the class toast second, so they are added in that order.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
		// The class toast for ClassTransmuter is given null instead of a panel list, so it carries
		// no info panels from this method.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTransmuter(), null)));
	}
}
