using System.Linq;
using UnityEngine;
using Xunit;

// The player's panel in the dungeon, read from the screen as a player reads it.
public class PlayerPanelTests
{
	// The inventory slot that holds the item, by the tooltip the panel gives it.
	static ButtonBase SlotOf(InventoryItem _item)
	{
		Transform panel = GameManager.interfaceManager.InventoryPanel.transform;
		for (int i = 0; i < panel.childCount; i++)
		{
			ButtonBase button = panel.GetChild(i).GetComponent<ButtonBase>();
			if (button != null && button.ToolTip.StartsWith(_item.Name + "\n"))
			{
				return button;
			}
		}
		return null;
	}

	// The panel stack's tab at the place, counted from the top.
	static void ShowTab(int _place)
	{
		Transform stack = GameManager.interfaceManager.PanelStack.transform;
		ButtonBase tab = Enumerable.Range(0, stack.childCount)
			.Select(_i => stack.GetChild(_i).GetComponent<TabToggleButton>())
			.Where(_tab => _tab != null && _tab.transform.position.x > 0f)
			.OrderByDescending(_tab => _tab.transform.position.y)
			.ElementAt(_place);
		KingdomTests.ClickOn(tab);
	}

	// Loading the glyph with the enemy selected asks the player's panel to clear its preview; the
	// selected panel then shows the cast and its prediction.
	[Fact]
	public void AFireballLoadedWithAnEnemySelectedShowsThePrediction()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.BasicTutorial("PPGlyph", 3);
		DungeonTests.Walk(2, 8, 1, 8, 1, 7, 1, 6);
		DungeonTests.Tile(1, 5, 1);
		Assert.True(StartupTests.Shows("Hit"));
		ShowTab(0);
		KingdomTests.ClickOn(SlotOf(DungeonTests.Player.Inventory.GetItemByType(typeof(FireballGlyph))));
		ShowTab(1);
		Assert.True(StartupTests.Shows("Cast"));
		Assert.True(StartupTests.Shows("Safe"));
		DungeonTests.Tile(1, 5);
		Assert.True(StartupTests.Shows("Mana 4/10"));
	}
}
