using UnityEngine;

/// <summary>
/// The taxidermist, who buys the monster heads and trophies brought back from the dungeons
/// (TaxidermistQuest spawns him). He has no upgrade.
/// </summary>
public class Taxidermist : BuildingBase {

	public Taxidermist() : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "Taxidermist";
		layerButtonName = "Taxidermist";
		overlayCenterPoint = new Vector3( 15.5f, -7.5f, -3 );
		spriteNum_Header = 53263;

		salesInteractionTypes = InventoryItemType.MonsterHead | InventoryItemType.Trophy | InventoryItemType.MonsterTrophy;
	}
}
