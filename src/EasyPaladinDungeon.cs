/*
 * Builds an easy necro-tileset level whose single GodGlowingGuardian altar is moved near the
 * player during FinalisePickups, and adds a HolySymbolItem pickup. Build registers an
 * EasyPaladinHandler, and shops are disabled.
 */
using System;
using UnityEngine;

public class EasyPaladinDungeon : DungeonBuilderBase
{
	public EasyPaladinDungeon()
	{
		this.enemyLowerBound = 0.4f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossLevel = 8;
		this.bossTypeList.Add(typeof(EasyPaladinBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("GrottoIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("GrottoLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(EasyPaladinZombie));
		this.enemyTypeList.Add(typeof(Wraith));
		this.enemyTypeList.Add(typeof(Vampire));
		this.enemyTypeList.Add(typeof(Serpent));
		base.BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 4, false, false), new NecroTileset(), _isRoot);
		EventManager.AddHandler(new EasyPaladinHandler());
	}

	protected override void PlaceAltars()
	{
		// Queues exactly one altar event instead of running the base altar placement.
		this.AddItemEvent(typeof(AltarSpawnEvent), new object[]
		{
			new GodGlowingGuardian()
		});
	}

	public override void PlaceShops()
	{
	}

	protected override void FinalisePickups()
	{
		bool altarFound = false;
		foreach (SpawnPickupEventBase spawnPickupEventBase in base.ItemList)
		{
			if (spawnPickupEventBase.GetType() == typeof(AltarSpawnEvent))
			{
				AltarSpawnEvent altarSpawnEvent = (AltarSpawnEvent)spawnPickupEventBase;
				// Only altars for GodGlowingGuardian are repositioned; other entries keep their
				// positions.
				if (altarSpawnEvent.god.GetType() == typeof(GodGlowingGuardian))
				{
					altarFound = true;
					int x = Recipe.Range(0, 2, RandomType.AltarChoice);
					// Each axis offset from the player is FloorToInt((draw - 0.5) * 4). A draw of
					// 0 gives -2 and a draw of 1 gives +2, so with those draws the altar sits two
					// cells away on each axis.
					x = Mathf.FloorToInt(((float)x - 0.5f) * 4f) + GameManager.player.GridPosX;
					int y = Recipe.Range(0, 2, RandomType.AltarChoice);
					y = Mathf.FloorToInt(((float)y - 0.5f) * 4f) + GameManager.player.GridPosY;
					int tries = 0;
					// Redraws until the cell allows items or 25 counted tries pass; if all of them
					// fail, the last drawn cell is used anyway.
					while (!this.MyGrid.AllowsItems(x, y) && tries < 25)
					{
						// Always true here, because the loop condition already requires tries
						// below 25.
						if (tries < 25)
						{
							tries++;
						}
						x = Recipe.Range(0, 2, RandomType.AltarChoice);
						x = Mathf.FloorToInt(((float)x - 0.5f) * 4f) + GameManager.player.GridPosX;
						y = Recipe.Range(0, 2, RandomType.AltarChoice);
						y = Mathf.FloorToInt(((float)y - 0.5f) * 4f) + GameManager.player.GridPosY;
						// Out-of-bounds draws undo their increment, so they do not use up the 25
						// tries.
						if (!this.MyGrid.InBounds(x, y))
						{
							tries--;
						}
					}
					// Writes the chosen cell back into the existing event, so the altar keeps its
					// place in the item list.
					altarSpawnEvent.gridX = x;
					altarSpawnEvent.gridY = y;
				}
			}
		}
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(HolySymbolItem))
		}, new GridPos(-1, -1));
		base.FinalisePickups();
	}
}
