/*
 * Sets up an easy ice-cave dungeon. The constructor fixes enemy scaling, a bossLevel of 7 and
 * tundra music. Build swaps in a three-type enemy roster, generates an open-area level and gives
 * the player a contract item. FinalisePickups queues a fixed batch of extra enemies before the
 * base pickup pass runs.
 */
using System;
using System.Collections.Generic;

public class EasyAssassinDungeon : DungeonBuilderBase
{
	public EasyAssassinDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 1.1f;
		this.enemyDamageToughness = 1.1f;
		this.bossLevel = 7;
		this.bossTypeList.Add(typeof(EasyAssassinBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("TundraIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("TundraLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Clearing after base.Build discards any enemy types the base left, so BuildLevel works
		// from only these three.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(FrozenZombie));
		this.enemyTypeList.Add(typeof(EasyAssassinTroll));
		this.enemyTypeList.Add(typeof(MeatMan));
		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new IceCaveTileset(), _isRoot);
		InventoryItem item = new AssassinContractItem_01();
		// The contract item is queued as an inventory event rather than added directly, and only
		// after BuildLevel has run.
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}

	protected override void PlaceAltars()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces the pool from base.SetGlyphs with two types, and glyphNumber is set to match.
		this.glyphPool = new List<Type>
		{
			typeof(MightGlyph),
			typeof(PetrifyGlyph)
		};
		this.glyphNumber = 2;
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, this.myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, this.myGrid, new GridPos(), null));
		// With the six spawns above, this queues 21 extra enemies: three FrozenZombie, three
		// MeatMan and fifteen EasyAssassinTroll.
		for (int i = 0; i < 15; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyAssassinTroll), 1, this.myGrid, new GridPos(), null));
		}
		// The fixed spawns are queued before the base finalise pass runs.
		base.FinalisePickups();
	}
}
