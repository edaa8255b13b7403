/*
 * Sets up an easy desert open-area level with EasyGooBlobBoss, desert music and a four-type roster
 * that includes EasySorcererGooBlob. No altars are placed, and SetGlyphs swaps in a five-type pool
 * while keeping the base glyph count.
 */
using System;
using System.Collections.Generic;

public class EasySorcererDungeon : DungeonBuilderBase
{
	public EasySorcererDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasyGooBlobBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("DesertIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("DesertLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build so BuildLevel sees only the four types below.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(EasySorcererGooBlob));
		this.enemyTypeList.Add(typeof(Serpent));
		this.enemyTypeList.Add(typeof(AnimatedArmour));
		this.enemyTypeList.Add(typeof(Goat));
		base.BuildLevel(_gridManager, new OpenAreaGenerator(30, 18, 18, 2, 2, true), new DesertTileset(), _isRoot);
	}

	protected override void PlaceAltars()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Replaces, rather than extends, the pool set by base.SetGlyphs.
		this.glyphPool = new List<Type>
		{
			typeof(FireballGlyph),
			typeof(KnockBackGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(PetrifyGlyph)
		};
	}
}
