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

	// The third tutorial's golem stands aside until an item is converted: the glyph, worth
	// something once the golem is in sight.
	[Fact]
	public void TheThirdTutorialsGolemFightsOnlyAfterAConversion()
	{
		DungeonTests.NewRun("RDDGolem");
		DungeonTests.Enter(new TutorialDungeon03());
		DungeonTests.Walk(2, 8, 1, 8, 1, 7, 1, 6, 1, 5, 1, 5, 1, 4, 1, 4, 1, 4, 1, 3, 2, 3, 2, 3, 2, 3, 3, 3);
		DungeonTests.PressButton("Take\nstairs");
		// The treasure room's five heaps of gold, then back up the stairs.
		DungeonTests.Walk(7, 4, 7, 5, 7, 6, 7, 7, 7, 8, 7, 9, 7, 10, 7, 11, 7, 12, 6, 12, 6, 11, 7, 11, 8, 11, 8, 10, 8, 9, 8, 8, 8, 7, 8, 6, 8, 5, 8, 4, 7, 3, 7, 3);
		DungeonTests.PressButton("Take\nstairs");
		DungeonTests.Walk(3, 4, 3, 5);
		EnemyBase golem = GameManager.gridManager.CurrentGrid.GetEnemy(3, 5);
		Assert.True(golem.Effects.CheckEffect(typeof(PacifistEffect)));
		DragToConvert(DungeonTests.Player.Inventory.GetItemByType(typeof(FireballGlyph)));
		Assert.False(DungeonTests.Player.Inventory.HasItemType(typeof(FireballGlyph)));
		Assert.True(StartupTests.Shows("+100"));
		// A hundred points reach the threshold: the hero converts (the human's bonus) and starts again.
		Assert.Equal(0, DungeonTests.Player.ConversionAmount);
		Assert.Equal(10, DungeonTests.Player.BonusDamagePercentage);
		Assert.False(golem.Effects.CheckEffect(typeof(PacifistEffect)));
		int health = golem.Health;
		DungeonTests.Tile(3, 5);
		Assert.True(golem.Health < health);
	}
}
