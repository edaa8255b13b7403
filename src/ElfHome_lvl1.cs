/*
 * Defines the built elf quarter, which cannot be upgraded. It unlocks the Elf race, turns on
 * ElfQuarter1, and shares its overlay point and header sprite with level 0, which it lists as its
 * series.
 */
using UnityEngine;

public class ElfHome_lvl1 : BuildingBase {


	public ElfHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "ElfHome01";
		string bgFile = "textures/Buildings/ElfHome_lvl1";
		layerButtonName = "ElfQ1";
		overlayCenterPoint = new Vector3( 5.5666666f, -9.533334f, -3 );
		spriteNum_Header = 53255;

		raceTypes.Add( typeof( RaceElf ) );

		seriesBuildings.Add(typeof(ElfHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.ElfQuarter1, true );
	}
}
