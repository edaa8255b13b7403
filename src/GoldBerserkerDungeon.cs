/*
 * Defines an island-generated dungeon with one boss type, raised enemy toughness, no child
 * dungeons, empty region pools and fixed music. Build runs the base build, replaces the enemy
 * roster, then builds the level with an IslandGenerator and NecroTileset. PlaceAltars removes
 * seven gods and queues up to two altars. FinalisePickups then moves any GodMysteraAnnur altar
 * close to the player before the base finalisation.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldBerserkerDungeon : DungeonBuilderBase
{
	public GoldBerserkerDungeon () : base ()
	{
		trophyDrops = false;
		
		bossTypeList.Clear();
		bossTypeList.Add( typeof ( GoldBerserkerBoss ) );

		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;

		childDungeons.Clear();

		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("GrottoIntro");

		normalSongList.Clear();
		normalSongList.Add("GrottoLoop");
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// The roster is replaced between base.Build and BuildLevel, so only these five types are
		// in the list when BuildLevel runs.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(ThrallBandit));
		enemyTypeList.Add(typeof(Succubus));
		enemyTypeList.Add(typeof(SteelGolem));
		enemyTypeList.Add(typeof(DoomArmour));
		base.BuildLevel (_gridManager, new IslandGenerator(20, 20, 3f, 4f, false, true, 0, true), new NecroTileset(), _isRoot);
	}

	protected override void PlaceAltars ()
	{
		godTypeList.Remove ( typeof ( GodDracul ) );
		godTypeList.Remove ( typeof ( GodEarthmother ) );
		godTypeList.Remove ( typeof ( GodBinlor ) );
		godTypeList.Remove ( typeof ( GodGlowingGuardian ) );
		godTypeList.Remove ( typeof ( GodTikkiTooki ) );
		godTypeList.Remove ( typeof ( GodTaurog ) );
		godTypeList.Remove ( typeof ( GodJehoraJeheyu ) );
		
		if (godTypeList.Count >= 1)
		{
			int numAltars = 2;
			// No Church_Conjunction bonus here: at most 2 altars, or 1 if only one god remains.
			AddMultipleItemEvents(Mathf.Min(numAltars,godTypeList.Count), typeof(AltarSpawnEvent),new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) );
		}
	}

	protected override void FinalisePickups()
	{
		
		bool includesMystera = false;
		foreach ( SpawnPickupEventBase item in ItemList ) 
		{
			if (item.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent tempSpawn = (AltarSpawnEvent)item;
				if (tempSpawn.god.GetType() == typeof(GodMysteraAnnur))
				{
					includesMystera = true;
					// A roll of 0 gives floor(-0.5*4) = -2 and a roll of 1 gives floor(0.5*4) = 2,
					// so the altar lands two cells left or right of the player; the y axis below
					// works the same way.
					int gridX = Recipe.Range(0, 2, RandomType.AltarPlacement );
					gridX = Mathf.FloorToInt((gridX-0.5f)*4)+GameManager.player.GridPosX;
					int gridY = Recipe.Range(0, 2, RandomType.AltarPlacement );
					gridY = Mathf.FloorToInt((gridY-0.5f)*4)+GameManager.player.GridPosY;
					int tally = 0;
					// Rerolls until the cell allows items. Each reroll adds to tally, but one that
					// lands out of bounds takes it back, so only in-bounds misses count toward 25.
					// If the limit is reached, the last rolled cell is used as it stands.
					while (!MyGrid.AllowsItems(gridX,gridY) && tally < 25)
					{
						if (tally < 25)
						{
							tally+=1;
						}
						gridX = Recipe.Range(0, 2, RandomType.AltarPlacement );
						gridX = Mathf.FloorToInt((gridX-0.5f)*4)+GameManager.player.GridPosX;
						gridY = Recipe.Range(0, 2, RandomType.AltarPlacement );
						gridY = Mathf.FloorToInt((gridY-0.5f)*4)+GameManager.player.GridPosY;

						if (!MyGrid.InBounds(gridX,gridY))
						{
							tally-=1;
						}
					}
					tempSpawn.gridX = gridX;
					tempSpawn.gridY = gridY;
				}
			}
		}

		base.FinalisePickups();
	}
}
