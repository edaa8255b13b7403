/*
 * Defines the unbuilt elf quarter, which turns on the ElfQuarter layer and can be upgraded for
 * 200. Upgrading runs the base upgrade and then queues a spawn of ElfHome_lvl1.
 */
using UnityEngine;

public class ElfHome_lvl0 : BuildingBase {

	public ElfHome_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 200;

		name = "ElfHome00";
		layerButtonName = "ElfQ0";
		overlayCenterPoint = new Vector3( 5.5666666f, -9.533334f, -3 );
		spriteNum_Header = 53255;

		string bgFile = "textures/Buildings/ElfHome_lvl0";

		seriesBuildings.Add(typeof(ElfHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.ElfQuarter, true );
	}

	public override void Upgrade () {
		base.Upgrade();

		// The spawn is queued only after base.Upgrade has run.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( ElfHome_lvl1 ) ) );
	}
}
