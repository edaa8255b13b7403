/*
 * Defines a SlimePitDungeon variant with one boss type and empty region pools; Build only clears
 * the value-dungeon flag after the base build. SetGlyphs replaces the glyph pool with five types
 * before adding unlocked ones. Shops are suppressed. PlaceAltars removes six gods and queues
 * altars scaled by Church_Conjunction preparations.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldMonkDungeon : SlimePitDungeon
{
	public GoldMonkDungeon () : base ()
	{
		trophyDrops = false;

		bossTypeList.Clear();
		
		bossTypeList.Add( typeof( GoldMonkBoss ) );
		
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
	}

	public override void SetGlyphs ()
	{
		base.SetGlyphs ();

		// Replaces the pool set by base.SetGlyphs; AddUnlockedGlyphs then runs on this list.
		glyphPool = new List<System.Type>(){typeof(FireballGlyph), typeof(RevealGlyph), typeof(SwapGlyph), typeof(MightGlyph), typeof(KnockBackGlyph)};

		AddUnlockedGlyphs();
	}
	
	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
		// Resets the list so only GoldMonkBoss is present for base.PlaceEnemies.
		bossTypeList.Clear();
		
		bossTypeList.Add( typeof( GoldMonkBoss ) );

		base.PlaceEnemies ( _placeWeight, _upperBound);
	}
	
	public override void PlaceShops ()
	{
		//override to prevent shop spawning
	}

	protected override void PlaceAltars ()
	{
		godTypeList.Remove ( typeof ( GodDracul ) );
		godTypeList.Remove ( typeof ( GodMysteraAnnur ) );
		godTypeList.Remove ( typeof ( GodBinlor ) );
		godTypeList.Remove ( typeof ( GodGlowingGuardian ) );
		godTypeList.Remove ( typeof ( GodTikkiTooki ) );
		godTypeList.Remove ( typeof ( GodPactmaker ) );
		
		// With every god removed, no altar events are queued at all.
		if (godTypeList.Count >= 1)
		{
			// Two plus one per Church_Conjunction slot, capped by remaining gods: two such slots
			// with 3 gods left give Mathf.Min(4, 3) = 3 altars.
			int numAltars = 2;
			foreach (BuildingSlot check in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (check.GetType() == typeof(Church_Conjunction))
				{
					numAltars+=1;
				}
			}
			AddMultipleItemEvents(Mathf.Min(numAltars,godTypeList.Count), typeof(AltarSpawnEvent),new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) );
		}
	}
}
