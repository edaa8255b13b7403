/*
 * Defines the built goat glade, which cannot be upgraded. It turns on all three glade layers and
 * pairs the GoatMan race with the GoatMan class. After the base codex entries, it queues a codex
 * entry for that class. On demolition, like the other glade states, it queues a reset of its
 * flagsOn layers to false.
 */
using UnityEngine;

public class GoatGlade_lvl1 : BuildingBase {

	public GoatGlade_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;
		upgradeCost = 150;

		name = "GoatGlade01";
		layerButtonName = "GoatGlade0";
		overlayCenterPoint = new Vector3( 7.3333335f, -17.566668f, -3 );
		spriteNum_Header = 53269;

		flagsOn.SetFlag( (int)LayerFlag.GoatGladeLocked, true );
		flagsOn.SetFlag( (int)LayerFlag.GoatGladeUnlocked, true );
		flagsOn.SetFlag( (int)LayerFlag.GoatGlade, true );
	

		seriesBuildings.Add( typeof(GoatGlade_lvl0_tease) );
		seriesBuildings.Add( typeof(GoatGlade_lvl0) );

		possibleClassTypes.Add( typeof( ClassGoatMan ) );

		// The pairing ties the race to its class, unlike the plain race or class lists that other
		// buildings use.
		raceClassTypes.Add( typeof( RaceGoatMan ), typeof( ClassGoatMan ) );
	}

	protected override void SetupCodexEntries () {
		base.SetupCodexEntries();

		// The codex entry is keyed by the type's ToString, which gives the class's type name.
		EventManager.AddEvent( new CodexAddClassEntryEvent( typeof( ClassGoatMan ).ToString() ) );
	}

	public override void Demolish () {
		base.Demolish();
		EventManager.AddEvent( new LayerFlagSetEvent( parentPanel.LayerSet, flagsOn, false ) );
	}
}
