/*
 * Defines the regular human quarter, which cannot be upgraded. It unlocks the Human race, turns on
 * the HumanQuarter layer, and lists the tutorial quarter as its series.
 */
using UnityEngine;

public class HumanHome_lvl1 : BuildingBase {


	public HumanHome_lvl1() : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "HumanHome01";
		layerButtonName = "HumanQ1";
		overlayCenterPoint = new Vector3( 11.833333f, -5.8f, -3 );
		spriteNum_Header = 53252;

		string bgFile = "textures/Buildings/HumanHome_lvl1";

		raceTypes.Add( typeof( RaceHuman ) );

		seriesBuildings.Add( typeof(HumanHome_Tutorial));
		flagsOn.SetFlag( (int)LayerFlag.HumanQuarter, true );
	}

}
