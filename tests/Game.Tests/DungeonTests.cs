using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The dungeon jobs, from a new profile (which leads straight into the live-fire tutorial) and the
// player's clicks on grid tiles and panel buttons.
public class DungeonTests
{
	// A new profile; the kingdom sends it into the live-fire tutorial. The runs an earlier test
	// left in the profile's folder would be brought home instead.
	public static void NewRun(string _name)
	{
		if (System.IO.Directory.Exists(StartupTests.Saves + _name))
		{
			System.IO.Directory.Delete(StartupTests.Saves + _name, true);
		}
		StartupTests.CreateProfile(_name);
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
	}

	// Another dungeon, by the events the live-fire tutorial's end button raises for its choice.
	public static void Enter(DungeonBuilderBase _dungeon)
	{
		EventManager.AddEventAtEndOfQueue(new SetDungeonEvent(_dungeon, string.Empty, false));
		EventManager.AddEventAtEndOfQueue(new SwitchSceneEvent("GameplayScene"));
		Engine.RunFrames(30);
		Assert.Equal(_dungeon.GetType(), InfoCarrier.GetInfoCarrier().Dungeon);
	}

	// Taps the tutorial's speech bubbles away, then clicks the tile's centre.
	public static void Tile(int _x, int _y)
	{
		while (StartupTests.Shows("Tap to continue"))
		{
			StartupTests.Press("Tap to continue");
		}
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 screen = Camera.main.WorldToScreenPoint(grid.transform.position + new Vector3(_x + 0.5f, _y + 0.5f, 0f));
		GameHost.Click(screen.x, screen.y, 0);
		Engine.RunFrames(10);
	}

	public static void Walk(params int[] _xy)
	{
		for (int i = 0; i < _xy.Length; i += 2)
		{
			Tile(_xy[i], _xy[i + 1]);
		}
	}

	// Clicks the middle of the button that holds the text (a two-line label stands above it).
	public static void PressButton(string _text)
	{
		TextMesh label = Engine.GetScreenTexts().Last(_st => _st.text == _text && _st.rendererEnabled && _st.onScreen).textMesh;
		Transform button = label.transform.parent;
		Collider box = null;
		for (int i = 0; box == null; i++)
		{
			box = button.GetChild(i).GetComponent<Collider>();
		}
		Vector3 centre = Camera.main.WorldToScreenPoint(box.bounds.center);
		GameHost.Click(centre.x, centre.y, 0);
		Engine.RunFrames(30);
	}

	public static PlayerObject Player
	{
		get { return GameManager.player; }
	}

	[Fact]
	public void WalkingRevealsTheTilesAroundThePlayer()
	{
		NewRun("RDWalk");
		Assert.Equal(typeof(TutorialDungeonLiveFire), InfoCarrier.GetInfoCarrier().Dungeon);
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Assert.False(grid.IsRevealed(8, 7));
		Tile(9, 8);
		Assert.Equal(9, Player.GridPosX);
		Assert.Equal(8, Player.GridPosY);
		Assert.True(grid.IsRevealed(8, 7) && grid.IsRevealed(10, 7));
	}

	[Fact]
	public void AFirstStrikeEnemyHitsFirstAndDiesForExperience()
	{
		NewRun("RDFight");
		Tile(9, 8);
		Tile(8, 8);
		EnemyBase goblin = GameManager.gridManager.CurrentGrid.GetEnemy(8, 8);
		Assert.Equal(1, goblin.Health);
		Assert.Equal(7, Player.Health);
		Tile(8, 8);
		Assert.False(goblin.IsAlive);
		Assert.Null(GameManager.gridManager.CurrentGrid.GetEnemy(8, 8));
		Assert.Equal(4, Player.Health);
		Assert.Equal(1, Player.Experience);
	}

	[Fact]
	public void DeathShowsThePanelAndTheTutorialsEndLeadsOn()
	{
		NewRun("RDDeath");
		Walk(9, 8, 9, 10, 8, 8, 8, 8, 8, 8, 7, 7, 7, 6, 7, 5, 6, 5, 5, 5, 4, 5, 3, 5);
		Tile(3, 6);
		Tile(3, 6);
		Assert.Equal(0, Player.Health);
		Assert.True(StartupTests.Shows("You have died. | Your adventure | is over."));
		StartupTests.Press("Continue");
		Engine.RunFrames(20);
		PressButton("Classic\ntutorial");
		Assert.Equal(typeof(TutorialDungeon01), InfoCarrier.GetInfoCarrier().Dungeon);
		Assert.Equal(10, Player.Health);
	}

	[Fact]
	public void WalkingOverItemsTakesThemAndTheyChangeTheStats()
	{
		NewRun("RDItems");
		Enter(new TutorialDungeon04());
		Walk(2, 3, 3, 3, 4, 3, 5, 3, 6, 3, 7, 3);
		Assert.Equal(5 + 2, Player.AdjustedBaseDamage);
		Assert.Equal(15, Player.HealthMax);
		Assert.True(Player.Inventory.HasItemType(typeof(ShieldItem)));
		Assert.True(Player.Effects.CheckEffect(typeof(PhysicalResistEffect)));
	}

	[Fact]
	public void AHealthPotionHealsAndIsUsedUp()
	{
		NewRun("RDPotion");
		Enter(new TutorialDungeon04());
		Walk(2, 3, 3, 3, 4, 3, 5, 3, 6, 3, 7, 3, 8, 3, 9, 3, 10, 3, 11, 3, 12, 3, 13, 3, 14, 3, 15, 3, 16, 3);
		int hurt = Player.Health;
		Assert.True(hurt < Player.HealthMax);
		InventoryItem potion = Player.Inventory.GetItemByType(typeof(HealthPotionItem));
		EventManager.AddEvent(new InventoryTryUseItemEvent(Player.Inventory.GetItemSlot(potion), potion));
		Engine.RunFrames(10);
		Assert.True(Player.Health > hurt);
		Assert.Equal(2, Player.Inventory.GetAllItems().Count(_item => _item is HealthPotionItem));
	}

	[Fact]
	public void AFireballSpendsManaAndBurnsTheEnemy()
	{
		NewRun("RDGlyph");
		Enter(new TutorialDungeon03());
		Walk(2, 8, 1, 8, 1, 7, 1, 6);
		InventoryItem glyph = Player.Inventory.GetItemByType(typeof(FireballGlyph));
		EventManager.AddEvent(new InventoryTryUseItemEvent(Player.Inventory.GetItemSlot(glyph), glyph));
		Engine.RunFrames(10);
		EnemyBase goo = GameManager.gridManager.CurrentGrid.GetEnemy(1, 5);
		Tile(1, 5);
		Assert.Equal(10 - 6, Player.Mana);
		Assert.Equal(6 - 4, goo.Health);
		Assert.Equal(10, Player.Health);
	}

	[Fact]
	public void StairsLeadToTheSubDungeonAndLevellingUpRaisesTheStats()
	{
		NewRun("RDStairs");
		Enter(new TutorialDungeon03());
		Walk(2, 8, 1, 8, 1, 7, 1, 6, 1, 5, 1, 5, 1, 4, 1, 4, 1, 4, 1, 3, 2, 3, 2, 3, 2, 3);
		Assert.Equal(2, Player.Level);
		Assert.Equal(20, Player.HealthMax);
		Assert.Equal(10, Player.AdjustedBaseDamage);
		GridLevel main = GameManager.gridManager.CurrentGrid;
		Tile(3, 3);
		PressButton("Take\nstairs");
		Assert.NotSame(main, GameManager.gridManager.CurrentGrid);
		Walk(7, 4, 7, 5, 7, 6, 7, 7, 7, 8, 7, 9, 7, 10);
		Assert.True(Player.Gold > 0);
	}

	[Fact]
	public void WorshippingAtAnAltarTakesTheGod()
	{
		NewRun("RDAltar");
		EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(9, 10), typeof(GodTaurog)));
		Tile(9, 10);
		Assert.True(StartupTests.Shows("Taurog"));
		StartupTests.Press("Worship");
		PressButton("Worship");
		Assert.NotNull(EventManager.GetHandlerByType(typeof(TaurogHandler)));
	}

	[Fact]
	public void BuyingFromAShopSpendsTheGold()
	{
		NewRun("RDShop");
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		EventManager.AddEvent(new GoldSpawnEvent(grid, new GridPos(9, 8), 30));
		EventManager.AddEvent(new ShopSpawnEvent(grid, new GridPos(9, 10), typeof(SwordItem)));
		Tile(9, 8);
		Assert.Equal(30, Player.Gold);
		Tile(9, 10);
		Assert.True(StartupTests.Shows("Price: 20 gold"));
		StartupTests.Press("Buy");
		Assert.Equal(10, Player.Gold);
		Assert.True(Player.Inventory.HasItemType(typeof(SwordItem)));
	}
}
