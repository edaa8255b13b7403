/*
 * Sets up an easy necro-tileset level with tundra music, no altars or shops, and an
 * EasyPriestHandler. Mana potions in the generated pickups become health potions. Three fixed
 * items are queued before the base finalise pass. SetGlyphs replaces the pool but leaves
 * glyphNumber at whatever the base set.
 */
using System;
using System.Collections.Generic;

public class EasyPriestDungeon : DungeonBuilderBase
{
	public EasyPriestDungeon()
	{
		// Toughness values are not set, so the base defaults apply.
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.bossTypeList.Add(typeof(EasyPriestBoss));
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
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Zombie));
		this.enemyTypeList.Add(typeof(Wraith));
		this.enemyTypeList.Add(typeof(Vampire));
		this.enemyTypeList.Add(typeof(EasyPriestWarlock));
		base.BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 2, false, true), new NecroTileset(), _isRoot);
		EventManager.AddHandler(new EasyPriestHandler());
	}

	protected override void PlaceAltars()
	{
	}

	public override void PlaceShops()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool = new List<Type>
		{
			typeof(FirstStrikeGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(MightGlyph),
			typeof(SummonGlyph)
		};
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		// Matches are collected first, then removed in a second loop so itemList is not modified
		// during its own enumeration.
		List<SpawnPickupEventBase> list = new List<SpawnPickupEventBase>();
		foreach (SpawnPickupEventBase spawnPickupEventBase in this.itemList)
		{
			// Exact-type check; unlike the monk dungeon, health potions and mana spawns are left
			// alone.
			if (spawnPickupEventBase.GetType() == typeof(ItemSpawnEvent) && ((ItemSpawnEvent)spawnPickupEventBase).item.GetType() == typeof(ManaPotionItem))
			{
				list.Add(spawnPickupEventBase);
			}
		}
		foreach (SpawnPickupEventBase spawnPickupEventBase2 in list)
		{
			this.itemList.Remove(spawnPickupEventBase2);
			// Every entry in the list already passed this test, so each removal is paired with one
			// health-potion AddItemEvent: 3 mana potions in gives 3 health potions out.
			if (spawnPickupEventBase2 is ItemSpawnEvent && ((ItemSpawnEvent)spawnPickupEventBase2).item.GetType() == typeof(ManaPotionItem))
			{
				this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
				{
					base.MakeTypeChooser(typeof(HealthPotionItem))
				});
			}
		}
	}

	protected override void FinalisePickups()
	{
		// Queued in this order, each with GridPos(-1, -1), ahead of base.FinalisePickups.
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(ZombieDogItem))
		}, new GridPos(-1, -1));
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(PriestChainsawItem))
		}, new GridPos(-1, -1));
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(PriestShotgunItem))
		}, new GridPos(-1, -1));
		base.FinalisePickups();
	}
}
