/*
 * Defines the final Church level, which cannot be upgraded. It unlocks Priest, Monk and Paladin,
 * the heal glyph, and serpent and dragon-spawn enemies with three bosses. It keeps both Church1
 * and Church2 layers on. Its slot setup only clears InfoCarrier's upgrade slots. The preparation
 * overlay offers one god-choice slot per god in the kingdom, and GodPactmaker maps to a
 * Church_Conjunction slot.
 */
using UnityEngine;

public class Church_lvl3 : BuildingBase {

	public Church_lvl3 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "Church03";
		layerButtonName = "Church3";
		overlayCenterPoint = new Vector3( 11.933333f, -3.1333334f, -3 );
		spriteNum_Header = 53263;

		string bgFile = "textures/Buildings/AdventurersGuild_lvl2";

		classTypes.Add( typeof( ClassPriest ) );
		classTypes.Add( typeof( ClassMonk ) );
		classTypes.Add( typeof( ClassPaladin ) );

		possibleClassTypes.Add( typeof( ClassPriest ) );
		possibleClassTypes.Add( typeof( ClassMonk ) );
		possibleClassTypes.Add( typeof( ClassPaladin ) );

		glyphTypes.Add( typeof( HealGlyph ) );

		enemyTypes.Add( typeof( Serpent ) );
		enemyTypes.Add( typeof( DragonSpawn ) );

		bossTypes.Add( typeof( MeatManBoss ) );
		bossTypes.Add( typeof( SerpentBoss ) );
		bossTypes.Add( typeof( DragonSpawnBoss ) );

		seriesBuildings.Add(typeof(Church_lvl0));
		seriesBuildings.Add(typeof(Church_lvl1));
		seriesBuildings.Add(typeof(Church_lvl2));
		// Both earlier layer flags are switched on together rather than swapped.
		flagsOn.SetFlag( (int)LayerFlag.Church1, true );
		flagsOn.SetFlag( (int)LayerFlag.Church2, true );
	}

	protected override void SetupSlots () {
		// This replaces the base slot setup entirely, so this level adds no slots of its own.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
	}

	public override void SetupPrepOverlayButtons () {
		// The slot list is emptied before the god checks, so each call rebuilds it from the
		// kingdom's current Gods.
		slots.Clear();

		if( KingdomManager.kingdom.Gods.Contains( typeof( GodBinlor ) ) ) {
			slots.Add( new Church_ChooseGod_Binlor() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodDracul ) ) ) {
			slots.Add( new Church_ChooseGod_Dracul() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodEarthmother ) ) ) {
			slots.Add( new Church_ChooseGod_Earthmother() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodGlowingGuardian ) ) ) {
			slots.Add( new Church_ChooseGod_GlowingGuardian() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodPactmaker ) ) ) {
			// Unlike the other entries, Pactmaker yields a Church_Conjunction slot rather than a
			// ChooseGod slot.
			slots.Add( new Church_Conjunction() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodJehoraJeheyu ) ) ) {
			slots.Add( new Church_ChooseGod_Jehora() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodMysteraAnnur ) ) ) {
			slots.Add( new Church_ChooseGod_Mystera() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodTaurog ) ) ) {
			slots.Add( new Church_ChooseGod_Taurog() );
		}
		if( KingdomManager.kingdom.Gods.Contains( typeof( GodTikkiTooki ) ) ) {
			slots.Add( new Church_ChooseGod_TikkiTooki() );
		}

		// The base overlay setup is called after the list is rebuilt, so it sees only these god
		// slots.
		base.SetupPrepOverlayButtons();
	}
}
