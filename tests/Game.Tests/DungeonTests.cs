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
	internal static void NewRun(string _name)
	{
		if (System.IO.Directory.Exists(StartupTests.Saves + _name))
		{
			System.IO.Directory.Delete(StartupTests.Saves + _name, true);
		}
		StartupTests.CreateProfile(_name);
		Engine.RunFrames(30);
		Assert.Equal("GameplayScene", Application.loadedLevelName);
	}

	// The live-fire tutorial played through by clicks: a route that takes the pickups, fights what
	// the hero can beat, levels up on the way and kills the boss; its exit opens where the boss fell.
	static readonly int[] liveFireRoute =
	{
		9, 8,  9, 9,  9, 10,  9, 9,  9, 8,  8, 8,  8, 8,  8, 8,  7, 7,  7, 6,  6, 5,  5, 5,  6, 4,  6, 4,  5, 3,  6, 4,
		5, 3,  4, 2,  4, 3,  4, 3,  3, 2,  3, 1,  3, 1,  3, 2,  4, 3,  3, 2,  3, 1,  2, 1,  1, 2,  1, 2,  1, 3,  1, 2,
		1, 3,  2, 4,  3, 5,  3, 6,  3, 6,  2, 7,  1, 8,  0, 8,  1, 7,  2, 8,  3, 8,  2, 7,  3, 6,  2, 7,  1, 6,  0, 7,
		1, 8,  2, 9,  3, 10,  3, 11,  2, 12,  1, 12,  3, 12,  2, 12,  2, 13,  2, 13,  2, 13,  3, 12,  4, 13,  4, 13,  4, 13,  5, 14,
		4, 14,  3, 15,  4, 15,  3, 15,  5, 13,  4, 12,  5, 11,  5, 12,  5, 11,  6, 12,  5, 11,  6, 13,  6, 14,  5, 15,  4, 16,  7, 13,
		8, 14,  8, 14,  9, 13,  8, 14,  9, 14,  10, 13,  11, 12,  11, 12,  11, 11,  11, 12,  10, 13,  10, 14,  10, 15,  11, 16,  12, 17,  11, 18,
		10, 19,  10, 18,  10, 18,  10, 18,  9, 17,  8, 17,  7, 17,  8, 17,  9, 17,  10, 18,  11, 18,  12, 17,  11, 16,  10, 15,  10, 14,  11, 15,
		11, 15,  11, 15,  12, 16,  13, 15,  13, 14,  13, 13,  13, 12,  13, 11,  14, 11,  14, 11,  13, 12,  13, 13,  13, 14,  13, 15,  12, 16,  11, 15,
		12, 15,  12, 15,  13, 14,  13, 13,  13, 12,  14, 11,  13, 12,  13, 13,  13, 14,  12, 15,  11, 16,  12, 17,  11, 18,  10, 18,  11, 19,  11, 19,
		12, 18,  11, 19,  12, 18,  13, 17,  12, 17,  11, 18,  10, 18,  9, 17,  8, 17,  7, 17,  6, 17,  7, 18,  7, 18,  6, 19,  7, 18,  6, 17,
		5, 17,  4, 17,  4, 18,  4, 18,  3, 17,  4, 18,  3, 18,  2, 17,  2, 16,  2, 15,  1, 14,  0, 13,  1, 15,  0, 14,  1, 13,  2, 12,
		3, 11,  3, 10,  4, 9,  5, 9,  6, 10,  5, 10,  5, 11,  3, 10,  3, 11,  4, 12,  5, 12,  6, 12,  7, 12,  6, 11,  4, 12,  5, 12,
		6, 12,  7, 12,  8, 13,  9, 14,  10, 15,  11, 16,  12, 17,  13, 18,  14, 17,  14, 18,  15, 17,  15, 16,  16, 17,  16, 17,  16, 16,  16, 17,
		17, 16,  17, 15,  17, 14,  16, 13,  15, 12,  14, 13,  15, 14,  15, 14,  15, 13,  16, 12,  15, 13,  15, 14,  16, 13,  17, 12,  17, 11,  16, 10,
		15, 10,  16, 11,  16, 11,  17, 10,  16, 11,  15, 10,  14, 9,  14, 8,  15, 8,  15, 8,  15, 7,  16, 8,  16, 8,  16, 8
	};

	// The steps of that route from one to before another.
	internal static void WalkRoute(int _from, int _to)
	{
		Walk(liveFireRoute.Skip(_from * 2).Take((_to - _from) * 2).ToArray());
	}

	// Clicks the inventory slot that holds the item (its release uses the item).
	internal static void UseItem(System.Type _item)
	{
		int slot = 0;
		while (Player.Inventory.GetSlot(slot).Item == null || Player.Inventory.GetSlot(slot).Item.GetType() != _item)
		{
			slot++;
		}
		KingdomTests.ClickOn(GameObject.Find("InventorySlot" + slot).GetComponent<ButtonBase>());
	}

	// Plays the live-fire tutorial to its end and claims the victory.
	internal static void WinLiveFire()
	{
		Walk(liveFireRoute);
		StartupTests.Press("Claim | victory");
		Engine.RunFrames(30);
	}

	// Another dungeon, by the events the live-fire tutorial's end button raises for its choice.
	internal static void Enter(DungeonBuilderBase _dungeon)
	{
		EventManager.AddEventAtEndOfQueue(new SetDungeonEvent(_dungeon, string.Empty, false));
		EventManager.AddEventAtEndOfQueue(new SwitchSceneEvent("GameplayScene"));
		Engine.RunFrames(30);
		Assert.Equal(_dungeon.GetType(), InfoCarrier.GetInfoCarrier().Dungeon);
	}

	// Taps the tutorial's speech bubbles away, then clicks the tile's centre (the other mouse
	// button selects the enemy there).
	internal static void Tile(int _x, int _y, int _button = 0)
	{
		while (StartupTests.Shows("Tap to continue"))
		{
			StartupTests.Press("Tap to continue");
		}
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 screen = Camera.main.WorldToScreenPoint(grid.transform.position + new Vector3(_x + 0.5f, _y + 0.5f, 0f));
		GameHost.Click(screen.x, screen.y, _button);
		Engine.RunFrames(10);
	}

	internal static void Walk(params int[] _xy)
	{
		for (int i = 0; i < _xy.Length; i += 2)
		{
			Tile(_xy[i], _xy[i + 1]);
		}
	}

	// Clicks the middle of the button that holds the text (a two-line label stands above it).
	internal static void PressButton(string _text)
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

	// The first goblin, selected with the other mouse button, is hit by its panel's action button,
	// then killed by a click on it; the player's panel reads the fight.
	[Fact]
	public void AFirstStrikeEnemyHitsFirstAndDiesForExperience()
	{
		NewRun("RDFight");
		Assert.True(StartupTests.Shows("Health 10/10"));
		Assert.True(StartupTests.Shows("Mana 10/10"));
		Assert.True(StartupTests.Shows("Level 1"));
		Assert.True(StartupTests.Shows("XP 0/5"));
		Tile(9, 8);
		EnemyBase goblin = GameManager.gridManager.CurrentGrid.GetEnemy(8, 8);
		Tile(8, 8, 1);
		Assert.True(StartupTests.Shows("First strike"));
		StartupTests.Press("Hit");
		Assert.Equal(1, goblin.Health);
		Assert.Equal(7, Player.Health);
		Assert.True(StartupTests.Shows("Health 7/10"));
		Tile(8, 8);
		Assert.False(goblin.IsAlive);
		Assert.Null(GameManager.gridManager.CurrentGrid.GetEnemy(8, 8));
		Assert.Equal(4, Player.Health);
		Assert.Equal(1, Player.Experience);
		Assert.True(StartupTests.Shows("Health 4/10"));
		Assert.True(StartupTests.Shows("XP 1/5"));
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
		// The attack, health and mana pickups at 1, 2 and 3 by 8, at level 2.
		WalkRoute(0, 43);
		Assert.Equal(10, Player.BonusDamagePercentage);
		Assert.Equal(20 + 3, Player.HealthMax);
		Assert.Equal(11, Player.ManaMax);
		Assert.False(GameManager.gridManager.CurrentGrid.HasPickups(1, 8));
		// The fireball glyph at 3, 10.
		WalkRoute(43, 51);
		Assert.True(Player.Inventory.HasItemType(typeof(FireballGlyph)));
	}

	[Fact]
	public void AHealthPotionHealsAndIsUsedUp()
	{
		NewRun("RDPotion");
		// Hurt by a warlock, with the potion from 5, 14 carried.
		WalkRoute(0, 121);
		int hurt = Player.Health;
		Assert.True(hurt < Player.HealthMax);
		UseItem(typeof(HealthPotionItem));
		Assert.True(Player.Health > hurt);
		Assert.False(Player.Inventory.HasItemType(typeof(HealthPotionItem)));
	}

	// No dungeon a short play reaches lays a berserker's juice, so one is placed on the route's
	// first step. Its damage may not kill: it leaves the drinker at 1 health.
	[Fact]
	public void ABerserkersJuiceLeavesTheDrinkerAtOneHealth()
	{
		NewRun("RDJuice");
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(9, 8), new BerserkerJuiceItem()));
		WalkRoute(0, 1);
		UseItem(typeof(BerserkerJuiceItem));
		Assert.Equal(1, Player.Health);
	}

	[Fact]
	public void AFireballSpendsManaAndBurnsTheEnemyAndIsRefusedWithoutIt()
	{
		NewRun("RDGlyph");
		// Two goos in sight at 2 and 4 by 13, the glyph carried.
		WalkRoute(0, 55);
		EnemyBase goo = GameManager.gridManager.CurrentGrid.GetEnemy(4, 13);
		int health = goo.Health;
		UseItem(typeof(FireballGlyph));
		Tile(4, 13);
		Assert.Equal(11 - 6, Player.Mana);
		Assert.True(goo.Health < health);
		Assert.Equal(23, Player.Health);
		// The second cast needs 6 with 5 left: nothing is spent and the goo keeps its health.
		health = goo.Health;
		UseItem(typeof(FireballGlyph));
		Tile(4, 13);
		Assert.Equal(5, Player.Mana);
		Assert.Equal(health, goo.Health);
	}
}
