/*
 * Defines the second tower tier: it offers the wizard class, a sorcerer class slot and three glyph
 * magnet upgrade slots, and lists the other three tiers as its series. In demo mode, or under the
 * "demo" username, it cannot upgrade. Upgrade queues the lvl2 spawn only when DemoMode is off.
 */
using UnityEngine;

public class WizardsTower_lvl1 : BuildingBase
{
	public WizardsTower_lvl1 () : base (KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 1000;
		
		name = "WizardsTower01";
		layerButtonName = "Tower1";
		overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3);
		spriteNum_Header = 53267;

		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		
		classTypes.Add(typeof(ClassWizard));
		
		possibleClassTypes.Add(typeof(ClassWizard));
		possibleClassTypes.Add(typeof(ClassSorcerer));
		possibleClassTypes.Add(typeof(ClassBloodmage));

		// One class slot for ClassSorcerer, then three glyph magnet slots.
		upgradeSlots.Add( new ClassSlot_Base(typeof(ClassSorcerer)) );
		
		upgradeSlots.Add( new GlyphMagnet_Extra() );
		upgradeSlots.Add( new GlyphMagnet_Defend() );
		upgradeSlots.Add( new GlyphMagnet_Fireball() );

		
		seriesBuildings.Add(typeof(WizardsTower_lvl0));
		seriesBuildings.Add(typeof(WizardsTower_lvl2));
		seriesBuildings.Add(typeof(WizardsTower_lvl3));

		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_1, true);

		// Either condition disables upgrading and raises the cost to 100000000.
		if (InfoCarrier.GetInfoCarrier().DemoMode == true ||
			InfoCarrier.GetInfoCarrier().username == "demo" )
		{
			canUpgrade = false;
			upgradeCost = 100000000;
		}
	}
	
	public override void Upgrade ()
	{
		// Only DemoMode is checked here; when it is true, neither the base upgrade nor the lvl2
		// spawn happens.
		if (InfoCarrier.GetInfoCarrier().DemoMode == false)
		{
			base.Upgrade ();
			EventManager.AddEvent( new BuildingSpawnEvent( typeof(WizardsTower_lvl2) ));
		}
	}
}
