using System.Linq;
using UnityEngine;
using Xunit;

// The jobs done by dragging: converting a carried item, putting loot into a locker.
public class DragTests
{
	// The screen point at the middle of the named button.
	static Vector3 Centre(string _name)
	{
		ButtonBase button = GameObject.Find(_name).GetComponent<ButtonBase>();
		return Camera.main.WorldToScreenPoint(button.transform.position + new Vector3(button.Width / 2f, button.Height / 2f, 0f));
	}

	// Drags the item's inventory slot onto the conversion spot.
	static void DragToConvert(InventoryItem _item)
	{
		Vector3 from = Centre("InventorySlot" + DungeonTests.Player.Inventory.GetItemSlot(_item).slotNumber);
		Vector3 to = Centre("ConvertSpot");
		GameHost.Drag(from.x, from.y, to.x, to.y);
		Engine.RunFrames(10);
	}

	[Fact]
	public void DraggingAnItemOntoTheConversionSpotConvertsIt()
	{
		DungeonTests.NewRun("RDDConvert");
		DungeonTests.Enter(new TutorialDungeon04());
		DungeonTests.Walk(2, 3, 3, 3, 4, 3, 5, 3);
		InventoryItem sword = DungeonTests.Player.Inventory.GetItemByType(typeof(SwordItem));
		Assert.Equal(5 + 2, DungeonTests.Player.AdjustedBaseDamage);
		DragToConvert(sword);
		Assert.Equal(sword.ConversionValue, DungeonTests.Player.ConversionAmount);
		Assert.False(DungeonTests.Player.Inventory.HasItemType(typeof(SwordItem)));
		Assert.Equal(5, DungeonTests.Player.AdjustedBaseDamage);
	}
}
