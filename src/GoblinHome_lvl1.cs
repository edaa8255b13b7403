/*
 * Defines the built goblin quarter, which cannot be upgraded. It unlocks the Goblin race and turns
 * on GoblinQuarter1. It shares its overlay point and header sprite with level 0, which it lists as
 * its series.
 */
using UnityEngine;

public class GoblinHome_lvl1 : BuildingBase {


	public GoblinHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "GoblinHome01";
		layerButtonName = "GoblinQ1";
		overlayCenterPoint = new Vector3( 16.366667f, -16.266666f, -3 );
		spriteNum_Header = 53260;

		string bgFile = "textures/Buildings/GoblinHome_lvl1";

		raceTypes.Add( typeof( RaceGoblin ) );

		seriesBuildings.Add(typeof(GoblinHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.GoblinQuarter1, true );
	}
}
