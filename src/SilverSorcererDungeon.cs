/*
 * Builds the Silver Sorcerer challenge as a desert-themed island level with no trophy drops, a
 * six-type enemy pool, a nine-glyph pool at priority 2 and altars from a trimmed god list. The
 * enemy list is filled between base.Build and BuildLevel.
 */
using UnityEngine;

public class SilverSorcererDungeon : DungeonBuilderBase
{
	public SilverSorcererDungeon() : base()
	{
		// Sets enemy bounds of 0.5 and 0.6; toughness is left at whatever the base sets.
		enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
		bossTypeList.Add(typeof(SilverSorcererBoss));
        trophyDrops = false;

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
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(GoldSorcererGooBlob));
        enemyTypeList.Add(typeof(Imp));
        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2, 5, true, false, 0, true), new EgyptTileset(), _isRoot);
		
		
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();

		// Replaces the base pool; AddUnlockedGlyphs then runs on this list, and glyphPriority is
		// set to 2 afterwards.
		glyphPool = new System.Collections.Generic.List<System.Type>()
		{
			typeof(FireballGlyph),
			typeof(WallBlastGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph)
		};
		
		AddUnlockedGlyphs();
		glyphPriority = 2;
	}

	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodPactmaker));
		godTypeList.Remove(typeof(GodTaurog));
		// If removing Earthmother, Dracul, JehoraJeheyu, GlowingGuardian, Pactmaker and Taurog
		// leaves no gods, nothing is placed. Otherwise Min(2 + Church_Conjunction count, gods
		// left) altars are placed; with no Conjunction and four gods left, that gives 2.
		if(godTypeList.Count >=1)
		{
            int altarCount = 2;
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(Church_Conjunction))
                {
                    altarCount++;
                }
            }
            AddMultipleItemEvents(Mathf.Min(altarCount,godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice));
		}

	}
}
