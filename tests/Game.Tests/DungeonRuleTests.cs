using System.Linq;
using UnityEngine;
using Xunit;

// The rules the dungeon jobs rest on, in the live-fire tutorial reached from a new profile and
// played by clicks.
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

	[Fact]
	public void PhysicalResistanceTakesAFlooredShareOfEachBlow()
	{
		DungeonTests.NewRun("RDRuleResist");
		// At level 2 with the attack pickup, the first blow at the goo at 2, 13.
		DungeonTests.WalkRoute(0, 57);
		EnemyBase goo = Grid.GetEnemy(2, 13);
		// 11 less floor(11 x 50%) = 6; the goo strikes back for 5.
		Assert.Equal(15 - 6, goo.Health);
		Assert.Equal(23 - 5, Player.Health);
	}

	[Fact]
	public void KillsLevelTheHeroUpAtFiveTimesTheLevel()
	{
		DungeonTests.NewRun("RDRuleLevel");
		// Four kills at level 1 (first-strike goblin, goblin, zombie, meat man) leave 4 of 5.
		DungeonTests.WalkRoute(0, 27);
		Assert.Equal(1, Player.Level);
		// The zombie at 1, 2 brings the fifth point and the level.
		DungeonTests.WalkRoute(27, 30);
		Assert.Equal(2, Player.Level);
		Assert.Equal(10, Player.ExpNextLevel);
		Assert.Equal(10, Player.AdjustedBaseDamage);
		Assert.Equal(20, Player.Health);
		Assert.Equal(20, Player.HealthMax);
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

	// The crusader quest's silver dungeon, entered as the live-fire tutorial's end button enters one:
	// its one altar is Pactmaker's.
	[Fact]
	public void TheSilverCrusaderDungeonPlacesAPactmakerAltar()
	{
		DungeonTests.NewRun("RDRuleAltar");
		DungeonTests.Enter(new SilverCrusaderDungeon());
		AltarInteraction[] altars = Enumerable.Range(0, Grid.xBlocks * Grid.yBlocks)
			.SelectMany(_i => Grid.GetPickupList(_i % Grid.xBlocks, _i / Grid.xBlocks)).OfType<AltarInteraction>().ToArray();
		Assert.Single(altars);
		Assert.IsType<GodPactmaker>(altars[0].god);
	}
}
