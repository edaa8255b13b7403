/*
 * Defines the unbuilt orc quarter, which turns on the OrcQuarter layer and can be upgraded for
 * 500. Upgrading runs the base upgrade and then queues a spawn of OrcHome_lvl1.
 */
using UnityEngine;

public class OrcHome_lvl0 : BuildingBase {

	public OrcHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 500;

		name = "OrcHome00";
		layerButtonName = "OrcQ0";
		overlayCenterPoint = new Vector3( 4.366667f, -2.1f, -3 );
		spriteNum_Header = 53258;

		string bgFile = "textures/Buildings/OrcHome_lvl0";

		seriesBuildings.Add(typeof(OrcHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.OrcQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued after base.Upgrade completes.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( OrcHome_lvl1 ) ) );
	}
}
