/*
 * Defines the locked variant of the goat glade. It shows the GoatGladeLocked and GoatGlade layers
 * and hides GoatGladeUnlocked. canUpgrade is false here, yet Upgrade, when called, spawns the
 * unlocked GoatGlade_lvl0. On demolition it queues a reset of its flagsOn layers to false.
 */
using UnityEngine;

public class GoatGlade_lvl0_tease : BuildingBase {

	public GoatGlade_lvl0_tease () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;
		// The cost matches the unlocked glade's cost, although upgrading is switched off here.
		upgradeCost = 3000;

		name = "GoatGlade00Tease";
		layerButtonName = "GoatGlade0";
		overlayCenterPoint = new Vector3( 7.3333335f, -17.566668f, -3 );
		spriteNum_Header = 53269;

		flagsOn.SetFlag( (int)LayerFlag.GoatGladeLocked, true );
		flagsOn.SetFlag( (int)LayerFlag.GoatGlade, true );
		flagsOff.SetFlag( (int)LayerFlag.GoatGladeUnlocked, true );

		seriesBuildings.Add( typeof(GoatGlade_lvl0) );
		seriesBuildings.Add( typeof(GoatGlade_lvl1) );

		possibleClassTypes.Add( typeof( ClassGoatMan ) );

	}

	public override void Upgrade () {
		base.Upgrade();

		// This advances to the unlocked glade, not to level 1.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( GoatGlade_lvl0 ) ) );
	}

	public override void Demolish () {
		base.Demolish();
		// This clears the layers that this variant switched on.
		EventManager.AddEvent( new LayerFlagSetEvent( parentPanel.LayerSet, flagsOn, false ) );
	}
}
