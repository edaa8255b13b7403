/*
 * Defines a SpawnCaveDungeon variant with one boss type, empty region pools, fixed music and no
 * altars. SetGlyphs replaces the glyph pool with nine types, adds the unlocked glyphs and sets the
 * glyph priority. Build registers a GoldBloodMageHandler after the base build, and PlaceEnemies
 * re-asserts the boss list before base placement.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldBloodMageDungeon : SpawnCaveDungeon
{
	public GoldBloodMageDungeon () : base ()
	{
		trophyDrops = false;

		bossTypeList.Clear();

		bossTypeList.Add( typeof( GoldBloodMageBoss ) );

		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("NagaIntro_1");

		normalSongList.Clear();
		normalSongList.Add("NagaLoop_1");
	}
	
	/// <summary>
	/// Left empty, so no altar spawns are queued here.
	/// </summary>
	protected override void PlaceAltars ()
	{
	}

	public override void SetGlyphs ()
	{
		base.SetGlyphs ();
		
		// Overwrites whatever base.SetGlyphs put in glyphPool; AddUnlockedGlyphs runs afterwards,
		// so it works on this new list.
		glyphPool = new List<System.Type>(){typeof(FireballGlyph), typeof(KnockBackGlyph), typeof(FirstStrikeGlyph), typeof(MightGlyph), typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph)};
		
		AddUnlockedGlyphs();
		
		glyphPriority = 2;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		EventManager.AddHandler( new GoldBloodMageHandler() );
	}
	
	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		// Resets the list so only GoldBloodMageBoss is present when base.PlaceEnemies runs.
		bossTypeList.Clear();
		
		bossTypeList.Add( typeof( GoldBloodMageBoss ) );

		base.PlaceEnemies ( _placeWeight, _upperBound);
	}
}
