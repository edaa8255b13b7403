/*
 * Configures a dungeon variant on top of BerserkerCampDungeon: the constructor swaps in one boss
 * type, fixed music, empty region pools and a GoldAssassinSubDungeon child. Build runs the base
 * build, adds BerserkerEnemy, gives the player an AssassinContractItem_03 and registers a
 * GoldAssassinHandler. PlaceEnemies queues an extra EasyAssassinBoss02 at a room entrance block
 * before the base placement runs, and PlaceAltars trims the god pool before queuing altars.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldAssassinDungeon : BerserkerCampDungeon
{
	public GoldAssassinDungeon () : base ()
	{
		trophyDrops = false;
		
		bossLevel = 8;
		
		childDungeons.Add( new GoldAssassinSubDungeon() );

		bossTypeList.Clear();
		bossTypeList.Add( typeof( GoldAssassinBoss ) );

		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("LibraryIntro");

		normalSongList.Clear();
		normalSongList.Add("LibraryLoop");
	}

	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);

		enemyTypeList.Add(typeof(BerserkerEnemy));

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		InventoryItem contract = new AssassinContractItem_03();
		EventManager.AddEvent(new InventoryAddItemEvent( PlayerObject.GetPlayer(), contract ) );

		EventManager.AddHandler( new GoldAssassinHandler() );
	}
	
	public override void SetGlyphs ()
	{
		base.SetGlyphs ();
	}

	protected override void PlaceAltars ()
	{
		// Removed gods can't be drawn by the Chooser below, so only the remaining types can get
		// altars.
		godTypeList.Remove ( typeof ( GodEarthmother ) );
		godTypeList.Remove ( typeof ( GodMysteraAnnur ) );
		godTypeList.Remove ( typeof ( GodJehoraJeheyu ) );
		godTypeList.Remove ( typeof ( GodGlowingGuardian ) );
		godTypeList.Remove ( typeof ( GodPactmaker ) );
		godTypeList.Remove ( typeof ( GodTikkiTooki ) );

		if (godTypeList.Count >= 1)
		{
			// Two altars plus one per Church_Conjunction preparation, capped by the gods left: one
			// such slot gives 3, but with only 2 gods left Mathf.Min yields 2.
			int numAltars = 2;
			foreach (BuildingSlot check in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (check.GetType() == typeof(Church_Conjunction))
				{
					numAltars+=1;
				}
			}
			AddMultipleItemEvents(Mathf.Min(numAltars,godTypeList.Count), typeof(AltarSpawnEvent),new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) );
		}
	}
	
	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		// Resets the boss list to this single type so it holds only GoldAssassinBoss when
		// base.PlaceEnemies runs below.
		bossTypeList.Clear();
		bossTypeList.Add( typeof( GoldAssassinBoss ) );

		int edgeX = -1;
		int edgeY = -1;

		// The scan keeps the last block flagged both EnterDir and Room, so the match with the
		// highest bX wins, and the highest bY within that column.
		for(int bX = 0; bX < myGrid.xBlocks; bX++)
		{
			for(int bY = 0; bY < myGrid.yBlocks; bY++)
			{
				if( ( (int)(myGrid.GetGridFlags(new GridPos(bX, bY))) & (int)GridFlags.EnterDir) > 0 && ( (int)(myGrid.GetGridFlags(new GridPos(bX, bY))) & (int)GridFlags.Room) > 0)
				{
					edgeX = bX;
					edgeY = bY;
				}
			}
		}
		// -1 is left only when no block matched, and then no extra boss is queued.
		if(edgeX > -1)
		{
			GridPos bossGridPos = new GridPos(edgeX, edgeY);
			// The block is flagged Occupied before base.PlaceEnemies runs.
			myGrid.SetGridFlags(bossGridPos, myGrid.GetGridFlags(bossGridPos) | GridFlags.Occupied);
			EventManager.AddEvent( new EnemySpawnEvent(typeof( EasyAssassinBoss02 ), 5, myGrid, bossGridPos, null) );
		}
		
		base.PlaceEnemies ( _placeWeight, _upperBound);
	}
}
