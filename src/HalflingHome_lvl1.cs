/*
 * Defines the built halfling quarter, which cannot be upgraded. It unlocks the Halfling race and
 * turns on HalflingQuarter1. It shares its overlay point and header sprite with level 0, which it
 * lists as its series.
 */
using UnityEngine;

public class HalflingHome_lvl1 : BuildingBase {


	public HalflingHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "HalflingHome01";
		layerButtonName = "HalflingQ1";
		overlayCenterPoint = new Vector3( 16.866667f, -9.333333f, -3 );
		spriteNum_Header = 53254;

		string bgFile = "textures/Buildings/HalflingHome_lvl1";

		raceTypes.Add( typeof( RaceHalfling ) );

		seriesBuildings.Add(typeof(HalflingHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.HalflingQuarter1, true );
	}
}
