/*
 * Defines the third Church level. It unlocks Priest and Monk, upgrades for 2000 into Church_lvl3,
 * and swaps the Church1 map layer for Church2. Its slot setup does not call the base version;
 * instead it clears the shared upgrade-slot list in InfoCarrier and queues a Purist accolade.
 * Before the preparation overlay is built, the slot list is rebuilt with one god-choice slot for
 * each god the kingdom holds.
 */
using UnityEngine;

public class Church_lvl2 : BuildingBase {

	public Church_lvl2 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 2000;

		name = "Church02";
		layerButtonName = "Church2";
		overlayCenterPoint = new Vector3( 11.933333f, -3.1333334f, -3 );
		spriteNum_Header = 53263;

		string bgFile = "textures/Buildings/AdventurersGuild_lvl2";

		classTypes.Add( typeof( ClassPriest ) );
		classTypes.Add( typeof( ClassMonk ) );

		possibleClassTypes.Add( typeof( ClassPriest ) );
		possibleClassTypes.Add( typeof( ClassMonk ) );
		possibleClassTypes.Add( typeof( ClassPaladin ) );

		upgradeSlots.Add( new ClassSlot_Base( typeof( ClassPaladin ) ) );
		upgradeSlots.Add( new Church_Conjunction() );

		enemyTypes.Add( typeof( Serpent ) );

		bossTypes.Add( typeof( SerpentBoss ) );
		bossTypes.Add( typeof( MeatManBoss ) );

		seriesBuildings.Add(typeof(Church_lvl0));
		seriesBuildings.Add(typeof(Church_lvl1));
		seriesBuildings.Add(typeof(Church_lvl3));
		// The flagsOff entry hides the level-one layer while flagsOn shows the level-two layer.
		flagsOff.SetFlag( (int)LayerFlag.Church1, true );

		flagsOn.SetFlag( (int)LayerFlag.Church2, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		EventManager.AddEvent( new BuildingSpawnEvent( typeof( Church_lvl3 ) ) );
    }

	protected override void SetupSlots() {
		// Because base.SetupSlots is not called here, only this clearing and the accolade event
		// happen.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
		EventManager.AddEvent( new AccoladeAvailableEvent( new PuristAccolade() ) );
    }

	public override void SetupPrepOverlayButtons () {
		// Slots are cleared first so that repeated calls do not stack god choices.
		slots.Clear();

		// Each god is checked on its own, in this fixed order. For example, if the kingdom's Gods
		// contains only GodDracul and GodTaurog, the list becomes the Dracul slot followed by the
		// Taurog slot.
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

		// The base overlay setup runs last, once slots holds only the god choices.
		base.SetupPrepOverlayButtons();
	}
}
