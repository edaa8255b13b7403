using UnityEngine;

/// <summary>
/// The potion stall set up after the third tutorial dungeon: health and mana potions join the
/// kingdom's shop pool, so they turn up in the dungeons' shops. It has no upgrade.
/// </summary>
public class PotionBuilding : BuildingBase {

	public PotionBuilding() : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "PotionBuilding";
		layerButtonName = "PotionStall";
		overlayCenterPoint = new Vector3( 10.5f, -8.5f, -3 );
		spriteNum_Header = 53264;
	}

	public override void AddShopPool() {
		KingdomManager.kingdom.ShopItems.Add( typeof( HealthPotionItem ) );
		KingdomManager.kingdom.ShopItems.Add( typeof( ManaPotionItem ) );
		base.AddShopPool();
	}
}
