/*
 * Defines the unlocked, unbuilt goat glade. It shows the GoatGladeUnlocked and GoatGlade layers
 * and hides GoatGladeLocked. It can be upgraded for 3000 into GoatGlade_lvl1 and offers a GoatMan
 * class slot as the upgrade reward. On demolition it queues an event that sets its own flagsOn
 * layers back to false.
 */
using UnityEngine;

public class GoatGlade_lvl0 : BuildingBase {

	public GoatGlade_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 3000;

		name = "GoatGlade00";
		layerButtonName = "GoatGlade0";
		overlayCenterPoint = new Vector3( 7.3333335f, -17.566668f, -3 );
		spriteNum_Header = 53269;

		flagsOn.SetFlag( (int)LayerFlag.GoatGladeUnlocked, true );
		flagsOn.SetFlag( (int)LayerFlag.GoatGlade, true );
		// This flagsOff entry is how the locked variant's layer is hidden once this version
		// appears.
		flagsOff.SetFlag( (int)LayerFlag.GoatGladeLocked, true );

		seriesBuildings.Add( typeof(GoatGlade_lvl0_tease) );
		seriesBuildings.Add( typeof(GoatGlade_lvl1) );

		possibleClassTypes.Add( typeof( ClassGoatMan ) );
		upgradeSlots.Add( new ClassSlot_Base( typeof( ClassGoatMan ) ) );
	}

	public override void Upgrade () {
		base.Upgrade();

		EventManager.AddEvent( new BuildingSpawnEvent( typeof( GoatGlade_lvl1 ) ) );
	}

	public override void Demolish () {
		base.Demolish();
		// The event runs after base.Demolish and passes this building's flagsOn with false, so the
		// layers it turned on are reset.
		EventManager.AddEvent( new LayerFlagSetEvent( parentPanel.LayerSet, flagsOn, false ) );
	}
}
