/*
 * Builds an easy dark-forest dungeon with softened enemy scaling, EasyBloodMageBoss and Creeplight
 * music. Build sets a five-type roster, generates an open-area level, then registers an
 * EasyBloodMageHandler with the event manager. SetGlyphs restricts glyphs to fireballs.
 */
using System;
using System.Collections.Generic;

public class EasyBloodMageDungeon : DungeonBuilderBase
{
	public EasyBloodMageDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasyBloodMageBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("CreeplightIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("CreeplightLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build so only these five types reach BuildLevel.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(EasyBloodMageSerpent));
		this.enemyTypeList.Add(typeof(Cultist));
		this.enemyTypeList.Add(typeof(GooBlob));
		this.enemyTypeList.Add(typeof(Wraith));
		this.enemyTypeList.Add(typeof(Rusalka));
		base.BuildLevel(_gridManager, new OpenAreaGenerator(30, 20, 20, 2, 5, true), new DarkForestTileset(), _isRoot);
		// The handler is registered only after BuildLevel returns.
		EventManager.AddHandler(new EasyBloodMageHandler());
	}

	protected override void PlaceAltars()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// All five entries are one type, so any draw from the pool yields a FireballGlyph;
		// glyphNumber matches the pool size of 5.
		this.glyphPool = new List<Type>
		{
			typeof(FireballGlyph),
			typeof(FireballGlyph),
			typeof(FireballGlyph),
			typeof(FireballGlyph),
			typeof(FireballGlyph)
		};
		this.glyphNumber = 5;
	}
}
