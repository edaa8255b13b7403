using UnityEngine;

/// <summary>
/// Built orc quarter; unlocks the orc race and has no further upgrade.
/// </summary>
public class OrcHome_lvl1 : BuildingBase {


	public OrcHome_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "OrcHome01";
		layerButtonName = "OrcQ1";
		overlayCenterPoint = new Vector3( 4.366667f, -2.1f, -3 );
		spriteNum_Header = 53258;

		raceTypes.Add( typeof( RaceOrc ) );

		seriesBuildings.Add(typeof(OrcHome_lvl0));
		flagsOn.SetFlag( (int)LayerFlag.OrcQuarter, true );
	}
}
