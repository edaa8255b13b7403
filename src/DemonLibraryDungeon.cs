/*
 * Builds a library dungeon whose PlaceEnemies puts five demon bosses on fixed grid cells before
 * the regular base placement. The five types sit in pentaFoes, filled in the constructor and read
 * by index 0 to 4, so the list needs at least five entries in that order. Build replaces the enemy
 * list with seven types, uses it untrimmed, builds a pentagram layout and registers a handler.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class DemonLibraryDungeon : DungeonBuilderBase
{
	/// <summary>
	/// Demon types placed one per fixed cell by PlaceEnemies; index order decides which demon
	/// stands on which cell.
	/// </summary>
	protected List<Type> pentaFoes;

	public DemonLibraryDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.4f;
		enemyDamageToughness = 1.4f;
		
		//Child dungeons
		childDungeons.Add(new DemonLibrarySetPiece());
		
		//Bosses
		bossTypeList.Add(typeof(AvatarBoss));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Vicious;

		pentaFoes = new List<Type>();
		pentaFoes.Add(typeof(DemonBoss1));
		pentaFoes.Add(typeof(DemonBoss2));
		pentaFoes.Add(typeof(DemonBoss3));
		pentaFoes.Add(typeof(DemonBoss4));
		pentaFoes.Add(typeof(DemonBoss5));

		// Setting Songs
		introSongList.Clear();
		introSongList.Add("LibraryIntro");
		normalSongList.Clear();
		normalSongList.Add("LibraryLoop");
		normalSongList.Add("LibraryLoop2");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(ThrallBandit));
		enemyTypeList.Add(typeof(Succubus));
		enemyTypeList.Add(typeof(Imp));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(SteelGolem));
		enemyTypeList.Add(typeof(DoomArmour));

		base.BuildLevel(_gridManager, new PentagramGenerator(3, 4, true, true, 0, false), new EgyptDeepTileset(), _isRoot);
		
		EventManager.AddHandler(new DemonLibraryHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		//Place the 5 demons.  1 by 1.  This won't be true pentagram.
		GridPos pos = new GridPos(10, 0);
		myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(pentaFoes[0], 10, myGrid, pos, null));
		pos = new GridPos(18, 7);
		myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(pentaFoes[1], 10, myGrid, pos, null));
		pos = new GridPos(2, 7);
		myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(pentaFoes[2], 10, myGrid, pos, null));
		pos = new GridPos(15, 18);
		myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(pentaFoes[3], 10, myGrid, pos, null));
		pos = new GridPos(5, 18);
		myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(pentaFoes[4], 10, myGrid, pos, null));

		// Base placement comes only after all five demon cells are flagged.
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
