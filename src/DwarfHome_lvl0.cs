/*
 * Defines the unbuilt dwarf quarter, which turns on the DwarfQuarter map layer and can be upgraded
 * for 200. Upgrading runs the base upgrade and then queues a spawn of DwarfHome_lvl1.
 */
using UnityEngine;

public class DwarfHome_lvl0 : BuildingBase {

	public DwarfHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 200;

		name = "DwarfHome00";
		layerButtonName = "DwarfQ0";
		overlayCenterPoint = new Vector3( 9.966666f, -12.033334f, -3 );
		spriteNum_Header = 53256;

		string bgFile = "textures/Buildings/DwarfHome_lvl0";

		seriesBuildings.Add(typeof(DwarfHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.DwarfQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued after base.Upgrade finishes its own work.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( DwarfHome_lvl1 ) ) );
	}
}
