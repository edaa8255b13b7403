/*
 * Defines the unbuilt halfling quarter, which turns on the HalflingQuarter layer and can be
 * upgraded for 500. Upgrading runs the base upgrade and then queues a spawn of HalflingHome_lvl1.
 */
using UnityEngine;

public class HalflingHome_lvl0 : BuildingBase {

	public HalflingHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 500;

		name = "HalflingHome00";
		layerButtonName = "HalflingQ0";
		overlayCenterPoint = new Vector3( 16.866667f, -9.333333f, -3 );
		spriteNum_Header = 53254;

		string bgFile = "textures/Buildings/HalflingHome_lvl0";

		seriesBuildings.Add(typeof(HalflingHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.HalflingQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued only once base.Upgrade has run.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( HalflingHome_lvl1 ) ) );
	}
}
