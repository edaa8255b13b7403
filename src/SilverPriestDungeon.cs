/*
 * Builds the Silver Priest challenge as a necro-themed labyrinth with 1.4x enemy toughness, a
 * fixed four-type enemy pool, no altars and a nine-glyph pool at priority 2. Enemy placement first
 * queues nine Zombies. Pickup population swaps every mana pickup for a health or attack pickup.
 */
using System.Collections.Generic;

public class SilverPriestDungeon : DungeonBuilderBase
{
	public SilverPriestDungeon() : base()
	{
		enemyLowerBound = 0.3f;
		enemyUpperBound = 0.6f;
		
		enemyHealthToughness = 1.4f;
		enemyDamageToughness = 1.4f;

		bossTypeList.Add(typeof(SilverPriestBoss));

		introSongList.Clear();
		introSongList.Add("GrottoIntro");
		normalSongList.Clear();
		normalSongList.Add("GrottoLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));

		base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 3, 20, true), new NecroTileset(), _isRoot);

        EventManager.AddHandler(new ChallengeRewardHandler());

	}

	protected override void PlaceAltars()
	{
		
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();

		glyphPool = new System.Collections.Generic.List<System.Type>()
		{
		
			typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(SummonGlyph),
			typeof(SwapGlyph)

			
		};

		AddUnlockedGlyphs();
		glyphPriority = 2;
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Queues one Zombie at each level from 1 through 9, nine in all, each given a default
		// GridPos, ahead of the base placement.
		for (int i = 1; i < 10; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), i, myGrid, new GridPos()));
		}

		base.PlaceEnemies (_placeWeight, _upperBound);
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups ();

		// Matches are collected first and removed in a second pass, so itemList isn't changed
		// while it is being enumerated.
		List<SpawnPickupEventBase> removeList = new List<SpawnPickupEventBase>();

		foreach(SpawnPickupEventBase _event in itemList)
		{
			if(_event.GetType() == typeof(ItemSpawnEvent))
			{
				if(((ItemSpawnEvent)_event).item.GetType() == typeof(ManaPotionItem))
				{
					removeList.Add(_event);
				}
			}

			if(_event.GetType() == typeof(ManaSpawnEvent))
			{
				removeList.Add(_event);
			}
		}

		// Each removed mana potion is replaced by a health potion item event and each removed mana
		// spawn by an attack spawn, so the pickup count stays the same.
		foreach(SpawnPickupEventBase _event in removeList)
		{
			itemList.Remove(_event);

			if(_event is ItemSpawnEvent && ((ItemSpawnEvent)_event).item.GetType() == typeof(ManaPotionItem))
			{
				AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(HealthPotionItem)));
			}
			if(_event.GetType() == typeof(ManaSpawnEvent))
			{
				AddItemEvent(typeof(AttackSpawnEvent));
			}
		}
	}
}
