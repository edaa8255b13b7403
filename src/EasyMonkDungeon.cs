/*
 * Sets up an easy forest labyrinth with an EasyMonkSubDungeon as its child, no altars or shops,
 * and an EasyMonkHandler registered after generation. PopulatePickups rewrites the base pickup
 * list. Mana potions become health potions, existing health potions are dropped, and mana pickups
 * become attack pickups.
 */
using System;
using System.Collections.Generic;

public class EasyMonkDungeon : DungeonBuilderBase
{
	public EasyMonkDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasyMonkBoss));
		// The child dungeon builder is created once, when this builder is constructed.
		this.childDungeons.Add(new EasyMonkSubDungeon());
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("JungleIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Goblin));
		this.enemyTypeList.Add(typeof(MeatMan));
		this.enemyTypeList.Add(typeof(EasyMonkMeat));
		this.enemyTypeList.Add(typeof(Gorgon));
		base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 3, 45, false), new ForestTileset(), _isRoot);
		EventManager.AddHandler(new EasyMonkHandler());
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
			typeof(RevealGlyph),
			typeof(MightGlyph),
			typeof(SummonGlyph)
		};
		this.glyphNumber = 3;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		// Matches are gathered first and removed in a second loop, so itemList is not changed
		// while it is being enumerated.
		List<SpawnPickupEventBase> list = new List<SpawnPickupEventBase>();
		foreach (SpawnPickupEventBase spawnPickupEventBase in this.itemList)
		{
			// GetType() equality matches only these exact types, not subclasses.
			if (spawnPickupEventBase.GetType() == typeof(ItemSpawnEvent))
			{
				if (((ItemSpawnEvent)spawnPickupEventBase).item.GetType() == typeof(ManaPotionItem))
				{
					list.Add(spawnPickupEventBase);
				}
				// Health potions are collected for removal but never re-added below, so the only
				// health potions added back are those converted from mana potions.
				if (((ItemSpawnEvent)spawnPickupEventBase).item.GetType() == typeof(HealthPotionItem))
				{
					list.Add(spawnPickupEventBase);
				}
			}
			if (spawnPickupEventBase.GetType() == typeof(ManaSpawnEvent))
			{
				list.Add(spawnPickupEventBase);
			}
		}
		// Example: base gives 2 mana potions, 1 health potion and 3 mana spawns; all 6 are
		// removed, then AddItemEvent is called twice for health potions and three times for
		// AttackSpawnEvent.
		foreach (SpawnPickupEventBase spawnPickupEventBase2 in list)
		{
			this.itemList.Remove(spawnPickupEventBase2);
			if (spawnPickupEventBase2 is ItemSpawnEvent && ((ItemSpawnEvent)spawnPickupEventBase2).item.GetType() == typeof(ManaPotionItem))
			{
				this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
				{
					base.MakeTypeChooser(typeof(HealthPotionItem))
				});
			}
			if (spawnPickupEventBase2.GetType() == typeof(ManaSpawnEvent))
			{
				this.AddItemEvent(typeof(AttackSpawnEvent), new object[0]);
			}
		}
	}
}
