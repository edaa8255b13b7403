/*
 * Defines the built gnome quarter, which cannot be upgraded. It unlocks the Gnome race and turns
 * on GnomeQuarter1. It shares its overlay point and header sprite with level 0, which it lists as
 * its series.
 */
using UnityEngine;

public class GnomeHome_lvl1 : BuildingBase {


	public GnomeHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "GnomeHome01";
		layerButtonName = "GnomeQ1";
		overlayCenterPoint = new Vector3( 2.4333334f, -15.2f, -3 );
		spriteNum_Header = 53257;

		string bgFile = "textures/Buildings/GnomeHome_lvl1";

		raceTypes.Add( typeof( RaceGnome ) );

		seriesBuildings.Add(typeof(GnomeHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.GnomeQuarter1, true );
	}
}
