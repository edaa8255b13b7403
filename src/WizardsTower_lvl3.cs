/*
 * Defines the final, non-upgradable tower tier with all three classes, the BloodPowerGlyph, goat
 * and golem enemies and bosses, and the three lower tiers as its series. SetupSlots adds six
 * slots, three glyph magnets and three pickup swaps, after the base slots.
 */
using UnityEngine;

public class WizardsTower_lvl3 : BuildingBase
{
	public WizardsTower_lvl3 () : base (KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		
		name = "WizardsTower03";
		layerButtonName = "Tower3";
		overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3);
		spriteNum_Header = 53267;
		string spritePath = "textures/Buildings/AdventurersGuild_lvl2";

		classTypes.Add(typeof(ClassWizard));
		classTypes.Add(typeof(ClassSorcerer));
		classTypes.Add(typeof(ClassBloodmage));

		possibleClassTypes.Add(typeof(ClassWizard));
		possibleClassTypes.Add(typeof(ClassSorcerer));
		possibleClassTypes.Add(typeof(ClassBloodmage));

		glyphTypes.Add(typeof(BloodPowerGlyph));
		
		enemyTypes.Add( typeof(Goat) );
		enemyTypes.Add( typeof(Golem) );
		
		bossTypes.Add( typeof(GoatBoss) );
		bossTypes.Add( typeof(GolemBoss) );


		seriesBuildings.Add(typeof(WizardsTower_lvl0));
		seriesBuildings.Add(typeof(WizardsTower_lvl1));
		seriesBuildings.Add(typeof(WizardsTower_lvl2));

		// Both TOWER_1 and TOWER_2 go in flagsOn here, while lvl2 places TOWER_1 in flagsOff.
		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_1, true);
		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_2, true);
	}
	
	protected override void SetupSlots ()
	{
		base.SetupSlots();
		
		// Combines the lvl2 glyph magnets with the pickup swaps, so this tier ends with six slots
		// beyond the base set.
		slots.Add( new GlyphMagnet_Fireball());
		slots.Add( new GlyphMagnet_Defend());
		slots.Add( new GlyphMagnet_Extra());

		slots.Add( new PickupSwap_HealthForAttack()); 
		slots.Add( new PickupSwap_AttackForMana()); 
		slots.Add( new PickupSwap_ManaForHealth());
	}
}
