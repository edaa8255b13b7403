using System.Collections.Generic;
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

	static void DragButton(string _from, string _to)
	{
		Vector3 from = Centre(_from);
		Vector3 to = Centre(_to);
		GameHost.Drag(from.x, from.y, to.x, to.y);
		Engine.RunFrames(10);
	}

	// Drags the item's inventory slot onto the conversion spot.
	static void DragToConvert(InventoryItem _item)
	{
		DragButton("InventorySlot" + DungeonTests.Player.Inventory.GetItemSlot(_item).slotNumber, "ConvertSpot");
	}

	// The live-fire tutorial's health potion, carried from 5, 14.
	[Fact]
	public void DraggingAnItemOntoTheConversionSpotConvertsIt()
	{
		DungeonTests.NewRun("RDDConvert");
		DungeonTests.WalkRoute(0, 121);
		InventoryItem potion = DungeonTests.Player.Inventory.GetItemByType(typeof(HealthPotionItem));
		Assert.Equal(0, DungeonTests.Player.ConversionAmount);
		DragToConvert(potion);
		Assert.Equal(potion.ConversionValue, DungeonTests.Player.ConversionAmount);
		Assert.True(potion.ConversionValue > 0);
		Assert.False(DungeonTests.Player.Inventory.HasItemType(typeof(HealthPotionItem)));
	}

	// The third tutorial's golem stands aside until an item is converted: the glyph, worth
	// something once the golem is in sight.
	[Fact]
	public void TheThirdTutorialsGolemFightsOnlyAfterAConversion()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		KingdomTests.BasicTutorial("RDDGolem", 3);
		DungeonTests.Walk(1, 8, 1, 7, 1, 6, 1, 5, 1, 5, 1, 4, 1, 4, 1, 4, 1, 3, 2, 3, 2, 3, 2, 3, 3, 3);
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

	// The guild's second level opens its lockers: home from the advisor's dungeon, the guild is
	// upgraded from its panel. The guild's panel shows the lockers and the loot; the locker tutorial
	// waits for it, then for the drop.
	[Fact]
	public void ALootItemDraggedIntoALockerIsOfferedInTheNextRunsPreparations()
	{
		KingdomTests.KingdomWithDungeons("RKDLocker");
		KingdomTests.PlayStartingDungeon();
		ScoreTests.WalkOut();
		ScoreTests.Home("Continue");
		// No short play earns the upgrade's thousand or brings lockerable loot home (the lesson's run,
		// played before the guild takes clicks, replaced the live-fire's): a sword and a potion (which
		// no locker takes) are the last run's loot.
		KingdomTests.Raise(new SetKingdomGoldEvent(1500));
		InfoCarrier.GetInfoCarrier().LootData = new LootData { loot = new List<InventoryItem> { new SwordItem(), new HealthPotionItem() } };
		StartupTests.Press("Adventurers Guild (level 1)");
		StartupTests.Press("Upgrade");
		Engine.RunFrames(200);
		BuildingBase guild = KingdomManager.kingdom.GetBuilding(typeof(AdventurersGuild_lvl2));
		// The new level's toasts.
		while (StartupTests.Shows("Continue"))
		{
			StartupTests.Press("Continue");
		}
		Assert.True(StartupTests.Shows("You brought back a resource. Put | it in the locker to keep it."));
		StartupTests.Press("Adventurers Guild (level 2)");
		Assert.True(StartupTests.Shows("Drag the item from your loot | into the locker."));
		Assert.Null(GameObject.Find("Loot1"));
		DragButton("Loot0", "Locker1");
		Assert.IsType<SwordItem>(guild.Slots[1].Item);
		Assert.Equal(500 - new SwordItem().Value / 2, KingdomManager.kingdom.Gold);
		Assert.DoesNotContain(InfoCarrier.GetInfoCarrier().LootData.loot, _item => _item is SwordItem);
		StartupTests.Press("Tap to continue");
		Assert.Contains(typeof(AdvisorTutLockerQuest), KingdomManager.questManager.CompleteQuests);
		// A click on the spoon's locker asks, then takes it out: it can be reclaimed for gold.
		Vector3 spoon = Centre("Locker0");
		GameHost.Click(spoon.x, spoon.y, 0);
		Engine.RunFrames(10);
		StartupTests.Press("Yes");
		Assert.IsType<LockerSlot_reclaim>(guild.Slots[0]);
		Assert.IsType<SpoonItem>(guild.Slots[0].Item);

		// The next run: the sword's locker is among the guild's preparations and goes into the run.
		KingdomTests.PrepareRun();
		string[] at = GameHost.ScreenLines().First(_line => _line.StartsWith(guild.Slots[1].Cost + " @ ")).Split('@')[1].Split(',');
		GameHost.Click(float.Parse(at[0]) + 5f, float.Parse(at[1]) + 5f, 0);
		Engine.RunFrames(10);
		Assert.Same(guild.Slots[1], guild.CurrentPrep);
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		Assert.True(DungeonTests.Player.Inventory.HasItemType(typeof(SwordItem)));
	}

	// The alchemist's translocation seal, prepared for a run by a click on its slot on the alchemist
	// (once a dungeon is chosen, the dungeon's panel lies over the alchemist), is carried in and armed
	// by a click on its slot.
	[Fact]
	public void TheTranslocationSealIsTakenIntoTheRunAndArmed()
	{
		BuildingBase alchemist = KingdomTests.SpawnBuilding("RKDSeal", typeof(Alchemist_lvl2), 500);
		BuildingSlot seal = alchemist.Slots.First(_slot => _slot is Alchemist_TranslocationSeal);
		string[] at = GameHost.ScreenLines().First(_line => _line.Contains("tooltip: " + seal.Item.Name)).Split('@')[1].Trim().Split(' ')[0].Split(',');
		GameHost.Click(float.Parse(at[0]), float.Parse(at[1]), 0);
		Engine.RunFrames(10);
		KingdomTests.PrepareRun();
		Assert.Same(seal, alchemist.CurrentPrep);
		StartupTests.Press("Play");
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
		InventoryItem item = DungeonTests.Player.Inventory.GetItemByType(typeof(TranslocationSealItem));
		Vector3 slot = Centre("InventorySlot" + DungeonTests.Player.Inventory.GetItemSlot(item).slotNumber);
		GameHost.Click(slot.x, slot.y, 0);
		Engine.RunFrames(10);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(TranslocationSealClickHandler)));
	}
}
