using UnityEngine;

/// <summary>
/// A stackable scroll whose use shows a speech bubble with its read text at the player's position,
/// using the item's graphic. UseItem does not queue removal of the scroll.
/// </summary>
public class RecipeScrollItem : InventoryItem {
	public RecipeScrollItem()
		: base(1, 1, TextManager.getTextManager().GetText("InvItemName_RecipeScroll"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Stackable;
		description = TextManager.getTextManager().GetText("InvItemDescription_RecipeScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RecipeScroll");
		SetAllSpriteNumbers(19459);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		// The bubble sits at the centre of the player's tile in world space, which is the tile
		// position plus 0.5 plus the grid's offset. Tile (3, 4) on a grid at (10, 0) gives (13.5,
		// 4.5).
		Vector2 pos = new Vector2((float)GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_RecipeScrollRead"), graphic, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		base.UseItem();
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
