using System.Linq;
using UnityEngine;
using Xunit;

// The rules the dungeon jobs rest on, in the live-fire tutorial reached from a new profile, with
// the events the game's buttons and handlers raise.
public class DungeonRuleTests
{
	static PlayerObject Player
	{
		get { return GameManager.player; }
	}

	static GridLevel Grid
	{
		get { return GameManager.gridManager.CurrentGrid; }
	}

	static void Raise(GameEvent _event)
	{
		EventManager.AddEvent(_event);
		Engine.RunFrames(10);
	}

	// An enemy on the revealed tile north of the start (9, 10).
	static EnemyBase Spawn(System.Type _type, int _level)
	{
		Raise(new EnemySpawnEvent(_type, _level, Grid, new GridPos(9, 10)));
		return Grid.GetEnemy(9, 10);
	}

	static void Attack(EnemyBase _enemy)
	{
		Raise(new AttackEvent(Player, _enemy, new AttackInfoObject(Player, _enemy)));
	}

	[Fact]
	public void PhysicalResistanceTakesAFlooredShareOfEachBlow()
	{
		DungeonTests.NewRun("RDRuleResist");
		EnemyBase goo = Spawn(typeof(TutorialGoo), 1);
		Attack(goo);
		// 5 less floor(5 x 50%) = 3; the goo strikes back for 80% of 3, truncated.
		Assert.Equal(6 - 3, goo.Health);
		Assert.Equal(10 - 2, Player.Health);
	}

	[Fact]
	public void FirstStrikeDecidesWhoHitsBeforeTheKill()
	{
		DungeonTests.NewRun("RDRuleFirst");
		Raise(new ExperienceEvent(Player, null, 5));
		EnemyBase goblin = Spawn(typeof(TutorialGoblin01), 1);
		Attack(goblin);
		Assert.False(goblin.IsAlive);
		Assert.Equal(20 - 3, Player.Health);

		Player.Effects.AddEffect(typeof(FirstStrikeEffect));
		goblin = Spawn(typeof(TutorialGoblin01), 1);
		Attack(goblin);
		Assert.False(goblin.IsAlive);
		Assert.Equal(20 - 3, Player.Health);
	}

	[Fact]
	public void ExperienceLevelsUpAtFiveTimesTheLevelAndCarriesOver()
	{
		DungeonTests.NewRun("RDRuleLevel");
		Raise(new ExperienceEvent(Player, null, 4));
		Assert.Equal(1, Player.Level);
		Raise(new ExperienceEvent(Player, null, 1));
		Assert.Equal(2, Player.Level);
		Assert.Equal(0, Player.Experience);
		Assert.Equal(10, Player.ExpNextLevel);
		Assert.Equal(10, Player.AdjustedBaseDamage);
		Assert.Equal(20, Player.Health);
		Assert.Equal(20, Player.HealthMax);
		Raise(new ExperienceEvent(Player, null, 12));
		Assert.Equal(3, Player.Level);
		Assert.Equal(2, Player.Experience);
		// A kill gives the enemy's level, and 2 more for each level it stands above the player.
		EnemyBase zombie = Spawn(typeof(Zombie), 4);
		Raise(new EnemyDeathEvent(Player, zombie));
		Assert.Equal(2 + 4 + 2, Player.Experience);
	}

	[Fact]
	public void RevealingNewTilesRegeneratesAndOldGroundDoesNot()
	{
		DungeonTests.NewRun("RDRuleRegen");
		DungeonTests.Walk(9, 8, 8, 8);
		Assert.Equal(7, Player.Health);
		// Back north: the three tiles beyond (9, 10) are new, one point each at level 1.
		DungeonTests.Walk(9, 10);
		Assert.Equal(10, Player.Health);
		DungeonTests.Walk(8, 8);
		int hurt = Player.Health;
		DungeonTests.Walk(9, 9);
		Assert.Equal(hurt, Player.Health);
	}

	[Fact]
	public void PickupsRaiseAttackHealthAndMana()
	{
		DungeonTests.NewRun("RDRulePickup");
		Raise(new AttackSpawnEvent(Grid, new GridPos(9, 8)));
		Raise(new HealthSpawnEvent(Grid, new GridPos(9, 10)));
		Raise(new ManaSpawnEvent(Grid, new GridPos(9, 9)));
		DungeonTests.Walk(9, 8);
		Assert.Equal(10, Player.BonusDamagePercentage);
		Assert.False(Grid.HasPickups(9, 8));
		DungeonTests.Walk(9, 10);
		Assert.Equal(13, Player.HealthMax);
		Assert.Equal(13, Player.Health);
		DungeonTests.Walk(9, 9);
		Assert.Equal(11, Player.ManaMax);
		Assert.Equal(11, Player.Mana);
	}

	[Fact]
	public void KillsGivePietyAndABoonNeedsEnoughOfIt()
	{
		DungeonTests.NewRun("RDRuleGod");
		Raise(new AltarSpawnEvent(Grid, new GridPos(9, 10), typeof(GodTaurog)));
		GodBase god = Grid.GetPickupList(9, 10).OfType<AltarInteraction>().First().god;
		Raise(new WorshipGodEvent(typeof(TaurogHandler), god));
		Assert.Equal(5, Player.BonusDamagePercentage);
		EnemyBase goblin = Spawn(typeof(Goblin), 2);
		Raise(new EnemyDeathEvent(Player, goblin));
		// One for the kill, two more for an enemy above the player.
		Assert.Equal(3, Player.Piety);
		Raise(new BoonFuryEvent(4, god, string.Empty));
		Assert.Equal(3, Player.Piety);
		Assert.False(Player.Effects.CheckEffect(typeof(DeathProtectionEffect)));
		Raise(new BoonFuryEvent(3, god, string.Empty));
		Assert.Equal(0, Player.Piety);
		Assert.True(Player.Effects.CheckEffect(typeof(DeathProtectionEffect)));
	}

	[Fact]
	public void ConvertingToAnotherGodCostsPietyAndReplacesTheFirst()
	{
		DungeonTests.NewRun("RDRuleConvertGod");
		Raise(new AltarSpawnEvent(Grid, new GridPos(9, 10), typeof(GodTaurog)));
		Raise(new AltarSpawnEvent(Grid, new GridPos(9, 8), typeof(GodBinlor)));
		GodBase taurog = Grid.GetPickupList(9, 10).OfType<AltarInteraction>().First().god;
		GodBase binlor = Grid.GetPickupList(9, 8).OfType<AltarInteraction>().First().god;
		Raise(new WorshipGodEvent(typeof(TaurogHandler), taurog));
		Raise(new PlayerPietyEvent(Player, 30));
		Raise(new ConvertGodEvent(typeof(BinlorHandler), binlor, binlor.GetConvertCost()));
		Assert.Equal(30 - 25, Player.Piety);
		Assert.Null(EventManager.GetHandlerByType(typeof(TaurogHandler)));
		Assert.NotNull(EventManager.GetHandlerByType(typeof(BinlorHandler)));
	}

	[Fact]
	public void EachDesecrationGivesLessProtectionAndPiety()
	{
		DungeonTests.NewRun("RDRuleSmash");
		Raise(new AltarSpawnEvent(Grid, new GridPos(9, 10), typeof(GodTaurog)));
		Raise(new AltarSpawnEvent(Grid, new GridPos(9, 8), typeof(GodBinlor)));
		AltarInteraction first = Grid.GetPickupList(9, 10).OfType<AltarInteraction>().First();
		AltarInteraction second = Grid.GetPickupList(9, 8).OfType<AltarInteraction>().First();
		Raise(new AltarSmashEvent(Player, first, false));
		Assert.Equal(3, Player.Effects.GetEffectInstance(typeof(GodProtectionEffect)).EffectCount);
		Assert.Equal(30, Player.Piety);
		Raise(new AltarSmashEvent(Player, first, false));
		Assert.Equal(30, Player.Piety);
		Raise(new AltarSmashEvent(Player, second, false));
		Assert.Equal(5, Player.Effects.GetEffectInstance(typeof(GodProtectionEffect)).EffectCount);
		Assert.Equal(50, Player.Piety);
	}

	[Fact]
	public void AGlyphIsRefusedWithoutTheMana()
	{
		DungeonTests.NewRun("RDRuleMana");
		DungeonTests.Enter(new TutorialDungeon03());
		DungeonTests.Walk(2, 8, 1, 8, 1, 7, 1, 6);
		InventoryItem glyph = Player.Inventory.GetItemByType(typeof(FireballGlyph));
		EnemyBase goo = Grid.GetEnemy(1, 5);
		for (int i = 0; i < 2; i++)
		{
			Raise(new InventoryTryUseItemEvent(Player.Inventory.GetItemSlot(glyph), glyph));
			DungeonTests.Tile(1, 5);
		}
		// The second cast needs 6 with 4 left: nothing is spent and the goo keeps its health.
		Assert.Equal(4, Player.Mana);
		Assert.Equal(2, goo.Health);
	}
}
