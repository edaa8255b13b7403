/*
 * Defines the built dwarf quarter, which cannot be upgraded further. It unlocks the Dwarf race and
 * switches on the DwarfQuarter1 layer. It shares its overlay point and header sprite with level 0
 * and lists that level as its series.
 */
using UnityEngine;

public class DwarfHome_lvl1 : BuildingBase {


	public DwarfHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "DwarfHome01";
		layerButtonName = "DwarfQ1";
		overlayCenterPoint = new Vector3( 9.966666f, -12.033334f, -3 );
		spriteNum_Header = 53256;

		string bgFile = "textures/Buildings/DwarfHome_lvl1";

		raceTypes.Add( typeof( RaceDwarf ) );

		seriesBuildings.Add(typeof(DwarfHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.DwarfQuarter1, true );
	}
}
