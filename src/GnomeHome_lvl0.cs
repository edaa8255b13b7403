/*
 * Defines the unbuilt gnome quarter, which turns on the GnomeQuarter layer and can be upgraded for
 * 500. Upgrading runs the base upgrade and then queues a spawn of GnomeHome_lvl1.
 */
using UnityEngine;

public class GnomeHome_lvl0 : BuildingBase {

	public GnomeHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 500;

		name = "GnomeHome00";
		layerButtonName = "GnomeQ0";
		overlayCenterPoint = new Vector3( 2.4333334f, -15.2f, -3 );
		spriteNum_Header = 53257;

		string bgFile = "textures/Buildings/GnomeHome_lvl0";

		seriesBuildings.Add(typeof(GnomeHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.GnomeQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued only after base.Upgrade completes.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( GnomeHome_lvl1 ) ) );
	}
}
