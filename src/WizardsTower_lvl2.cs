/*
 * Defines the third tower tier: two classes, a bloodmage class slot, three pickup-swap upgrade
 * slots, and a goat enemy and boss. SetupSlots adds three glyph magnet slots and queues a
 * PuristAccolade availability event. Upgrade queues the spawn of WizardsTower_lvl3 after the base
 * upgrade.
 */
using UnityEngine;

public class WizardsTower_lvl2 : BuildingBase
{
	public WizardsTower_lvl2 () : base (KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 2000;
		
		name = "WizardsTower02";
		layerButtonName = "Tower2";
		overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3);
		spriteNum_Header = 53267;

		string spritePath = "textures/Buildings/AdventurersGuild_lvl2";
		classTypes.Add(typeof(ClassWizard));
		classTypes.Add(typeof(ClassSorcerer));
		

		possibleClassTypes.Add(typeof(ClassWizard));
		possibleClassTypes.Add(typeof(ClassSorcerer));
		possibleClassTypes.Add(typeof(ClassBloodmage));

		// The class slot here unlocks ClassBloodmage; the three pickup swaps follow it.
		upgradeSlots.Add( new ClassSlot_Base(typeof(ClassBloodmage)) );

		upgradeSlots.Add( new PickupSwap_AttackForMana()); 
		upgradeSlots.Add( new PickupSwap_HealthForAttack()); 
		upgradeSlots.Add( new PickupSwap_ManaForHealth());
		
		enemyTypes.Add( typeof(Goat) );
		bossTypes.Add( typeof(GoatBoss) );

		seriesBuildings.Add(typeof(WizardsTower_lvl0));
		seriesBuildings.Add(typeof(WizardsTower_lvl1));
		seriesBuildings.Add(typeof(WizardsTower_lvl3));

		// Puts TOWER_1 in flagsOff and TOWER_2 in flagsOn.
		flagsOff.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_1, true);
		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_2, true);
	}
		
	protected override void SetupSlots ()
	{
		base.SetupSlots();

		slots.Add( new GlyphMagnet_Fireball());
		slots.Add( new GlyphMagnet_Defend());
		slots.Add( new GlyphMagnet_Extra());

		// Queued on every SetupSlots call, after the slots are added.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
	
	public override void Upgrade ()
	{
		base.Upgrade ();
		EventManager.AddEvent( new BuildingSpawnEvent( typeof(WizardsTower_lvl3) ));
	}
}
