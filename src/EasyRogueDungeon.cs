/*
 * Builds an easy labyrinth level with two boss types, Den music and a five-type enemy roster, and
 * puts a WallCrunchItem in the player's inventory after generation. SetGlyphs uses a pool weighted
 * toward WallBlastGlyph and keeps the base glyph count.
 */
using System;
using System.Collections.Generic;

public class EasyRogueDungeon : DungeonBuilderBase
{
	public EasyRogueDungeon()
	{
		this.enemyLowerBound = 0.7f;
		this.enemyUpperBound = 0.3f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		// Both boss types go into bossTypeList, which gets two entries here.
		this.bossTypeList.Add(typeof(EasyBanditBoss01));
		this.bossTypeList.Add(typeof(EasyBanditBoss02));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("DenIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("DenLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Bandit));
		this.enemyTypeList.Add(typeof(MeatMan));
		this.enemyTypeList.Add(typeof(Serpent));
		this.enemyTypeList.Add(typeof(Minotaur));
		this.enemyTypeList.Add(typeof(Goblin));
		base.BuildLevel(_gridManager, new LabyrinthGenerator(false), new DungeonTileset(), _isRoot);
		InventoryItem inventoryItem = new WallCrunchItem();
		// Uses GameManager.player as the recipient, queued as an event after BuildLevel.
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, inventoryItem));
	}

	protected override void PlaceAltars()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// WallBlastGlyph has two of the five entries.
		this.glyphPool = new List<Type>
		{
			typeof(WallBlastGlyph),
			typeof(WallBlastGlyph),
			typeof(SwapGlyph),
			typeof(MightGlyph),
			typeof(KnockBackGlyph)
		};
	}
}
