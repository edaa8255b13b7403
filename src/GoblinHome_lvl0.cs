/*
 * Defines the unbuilt goblin quarter, which turns on the GoblinQuarter layer and can be upgraded
 * for 500. Upgrading runs the base upgrade and then queues a spawn of GoblinHome_lvl1.
 */
using UnityEngine;

public class GoblinHome_lvl0 : BuildingBase {

	public GoblinHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 500;

		name = "GoblinHome00";
		layerButtonName = "GoblinQ0";
		overlayCenterPoint = new Vector3( 16.366667f, -16.266666f, -3 );
		spriteNum_Header = 53260;

		string bgFile = "textures/Buildings/GoblinHome_lvl0";

		seriesBuildings.Add(typeof(GoblinHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.GoblinQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued after base.Upgrade has done its own work.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( GoblinHome_lvl1 ) ) );
	}
}
