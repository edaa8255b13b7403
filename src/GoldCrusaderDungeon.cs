/*
 * Builds a StandardGenerator level in which nine GoldCrusaderBoss spawns are queued at random
 * clear cells ahead of the base enemy placement. Shops are suppressed and the god pool is cut to
 * GodPactmaker. After base pickup population, every GoldSpawnEvent is stripped from the item list.
 * Build registers a GoldCrusaderHandler once the level is built.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldCrusaderDungeon : DungeonBuilderBase
{
	public GoldCrusaderDungeon () : base ()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.25f;
		enemyHealthToughness = 0.9f;
		enemyDamageToughness = 0.9f;

		bossLevel = 10;

		bossTypeList.Add( typeof( GoldCrusaderBoss ) );


		introSongList.Clear();
		introSongList.Add("NagaIntro_2");

		normalSongList.Clear();
		normalSongList.Add("NagaLoop_2");
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		base.BuildLevel (_gridManager, new StandardGenerator(20, 20, 2, 4, false), new DungeonDampTileset(), _isRoot);

		EventManager.AddHandler( new GoldCrusaderHandler() );
	}

	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		// i runs from 1 to 9, giving nine spawns, and each passes its own i (1 to 9) as the
		// spawn's numeric argument.
		for (int i = 1; i < 10; i++)
		{
			GridPos position = myGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
			// The chosen cell is flagged Occupied before the next random pick.
			myGrid.SetGridFlags(position,myGrid.GetGridFlags(position) | GridFlags.Occupied);

			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldCrusaderBoss), i, myGrid, position, null));
		}
		
		base.PlaceEnemies (_placeWeight, _upperBound);
	}

	protected override void PlaceAltars ()
	{
		// Only sets the pool to GodPactmaker; this override queues no altar spawn itself.
		godTypeList.Clear();
		godTypeList.Add(typeof(GodPactmaker));
	}

	public override void PlaceShops ()
	{
		//override to prevent shop spawning
	}

	public override void PopulatePickups ()
	{
		base.PopulatePickups();
		
		// Matches are collected first and removed afterwards, because removing from itemList
		// inside its own foreach would change the collection during enumeration. The check is an
		// exact type match, so subclasses of GoldSpawnEvent stay.
		List<SpawnPickupEventBase> tempList = new List<SpawnPickupEventBase>();

		foreach ( SpawnPickupEventBase spawn in itemList )
		{
			if (spawn.GetType() == typeof(GoldSpawnEvent))
			{
				tempList.Add( spawn );
			}
		}

		foreach ( SpawnPickupEventBase spawn in tempList )
		{
			itemList.Remove(spawn);
		}
	}
}
