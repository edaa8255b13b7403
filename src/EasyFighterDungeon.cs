/*
 * Builds an easy swamp level with no roster of random enemy types. Instead, PlaceEnemies queues a
 * fixed Gorgon population after the base pass. The player starts with one SummonGlyph and one
 * PetrifyGlyph. SetGlyphs fills a pool but sets the glyph count to zero.
 */
using System;
using System.Collections.Generic;

public class EasyFighterDungeon : DungeonBuilderBase
{
	public EasyFighterDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 1.1f;
		this.enemyDamageToughness = 1.1f;
		this.bossTypeList.Add(typeof(GorgonBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("SwampIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("SwampLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Left empty, so the list handed to BuildLevel holds no enemy types.
		this.enemyTypeList.Clear();
		base.BuildLevel(_gridManager, new OpenAreaGenerator(20, 18, 18, 1, 5, false), new SwampTileset(), _isRoot);
		InventoryItem item = new SummonGlyph();
		// A ConversionValue of -1 is set on both starting glyphs before they are queued into the
		// inventory.
		item.ConversionValue = -1;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		item = new PetrifyGlyph();
		item.ConversionValue = -1;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}

	protected override void PlaceAltars()
	{
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		base.PlaceEnemies(_placeWeight, _upperBound);
		// i runs from 1 through 7 and two Gorgons are queued per value, giving 14 Gorgons with
		// values 1,1,2,2 and so on up to 7,7.
		for (int i = 1; i < 8; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), i, this.myGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), i, this.myGrid, new GridPos(), null));
		}
		// Queues 25 EasyFighterGoat spawns, each with value 1.
		for (int j = 0; j < 25; j++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyFighterGoat), 1, this.myGrid, new GridPos(), null));
		}
		// The GorgonBoss comes last, with value 8, one above the highest Gorgon.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GorgonBoss), 8, this.myGrid, new GridPos(), null));
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool = new List<Type>
		{
			typeof(SummonGlyph),
			typeof(SummonGlyph),
			typeof(SummonGlyph),
			typeof(PetrifyGlyph),
			typeof(PetrifyGlyph),
			typeof(PetrifyGlyph)
		};
		// Set after the pool, so the six-entry pool is kept while the count is zero.
		this.glyphNumber = 0;
	}
}
