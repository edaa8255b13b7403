using UnityEngine;

/// <summary>
/// The tavern, built when the city expands (CityExpansionQuest): where adventurers gather and the
/// advisor's map tutorial points (BuildingSetGlowEvent). It offers no preparations and has no
/// upgrade.
/// </summary>
public class Tavern : BuildingBase {

	public Tavern() : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "Tavern";
		layerButtonName = "Tavern";
		overlayCenterPoint = new Vector3( 12.5f, -9.5f, -3 );
		spriteNum_Header = 53262;
	}
}
