/*
 * Defines the first Church level. It can be upgraded for 150, and it offers a Priest class slot as
 * the upgrade reward. It lists the other three Church levels as its series and turns on the
 * Church0 map layer. Upgrading runs the base upgrade and then queues a spawn of Church_lvl1.
 */
using UnityEngine;

public class Church_lvl0 : BuildingBase {

	public Church_lvl0 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 150;

		name = "Church00";
		layerButtonName = "Church0";
		overlayCenterPoint = new Vector3( 12.033334f, -3.2f, -3 );
		spriteNum_Header = 53263;

		string bgFile = "textures/Dirt";

		possibleClassTypes.Add( typeof( ClassPriest ) );
		possibleClassTypes.Add( typeof( ClassMonk ) );
		possibleClassTypes.Add( typeof( ClassPaladin ) );

		// The Priest slot is what this upgrade grants; Priest is not yet in classTypes at this
		// level.
		upgradeSlots.Add( new ClassSlot_Base( typeof( ClassPriest ) ) );

		seriesBuildings.Add (typeof(Church_lvl1));
		seriesBuildings.Add (typeof(Church_lvl2));
		seriesBuildings.Add (typeof(Church_lvl3));
		flagsOn.SetFlag( (int)LayerFlag.Church0, true );
	}

	public override void Upgrade() {
		base.Upgrade();

		// The spawn is queued only after base.Upgrade has finished its own work.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof( Church_lvl1 ) ) );
	}
}
