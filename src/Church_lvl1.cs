/*
 * Defines the second Church level, which unlocks the Priest class and costs 1000 to upgrade. Its
 * upgrade slots offer the Monk class and a god choice. In demo mode, or when the username is
 * "demo", upgrading is blocked in two places: the constructor turns off canUpgrade, and Upgrade
 * itself does nothing while DemoMode is set.
 */
using UnityEngine;

public class Church_lvl1 : BuildingBase {

	public Church_lvl1 () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = true;
		upgradeCost = 1000;

		name = "Church01";
		layerButtonName = "Church1";
		overlayCenterPoint = new Vector3( 11.933333f, -3.1333334f, -3 );
		spriteNum_Header = 53263;

		string bgFile = "textures/Buildings/AdventurersGuild_lvl1";

		classTypes.Add(typeof(ClassPriest));

		possibleClassTypes.Add( typeof( ClassPriest ) );
		possibleClassTypes.Add( typeof( ClassMonk ) );
		possibleClassTypes.Add( typeof( ClassPaladin ) );

		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassMonk)));
		upgradeSlots.Add( new Church_ChooseGod() );

		seriesBuildings.Add(typeof(Church_lvl0));
		seriesBuildings.Add(typeof(Church_lvl2));
		seriesBuildings.Add(typeof(Church_lvl3));
		flagsOn.SetFlag( (int)LayerFlag.Church1, true );

		if( InfoCarrier.GetInfoCarrier().DemoMode
			|| InfoCarrier.GetInfoCarrier().username == "demo" ) {

			canUpgrade = false;
			// This cost is set high enough to be out of reach, alongside canUpgrade being false.
			upgradeCost = 100000000;
		}
	}

	public override void Upgrade() {
		// This check reads only the DemoMode flag; the username test happens only in the
		// constructor.
		if( !InfoCarrier.GetInfoCarrier().DemoMode ) {

			base.Upgrade();

			EventManager.AddEvent( new BuildingSpawnEvent( typeof( Church_lvl2 ) ) );
		}
	}
}
