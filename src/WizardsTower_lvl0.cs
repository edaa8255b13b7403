/*
 * Defines the first tier of a four-building tower series: upgradable for 150, with three possible
 * classes and a wizard class upgrade slot. Upgrade runs the base upgrade and then queues the spawn
 * of WizardsTower_lvl1.
 */
using UnityEngine;

public class WizardsTower_lvl0 : BuildingBase
{
	public WizardsTower_lvl0 () : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 150;
		
		name = "WizardsTower00";
		layerButtonName = "Tower0";
		string spritePath = "textures/Dirt";
		overlayCenterPoint = new Vector3(3.5f, -13.2f, -3);
		spriteNum_Header = 53267;

		
		possibleClassTypes.Add(typeof(ClassWizard));
		possibleClassTypes.Add(typeof(ClassSorcerer));
		possibleClassTypes.Add(typeof(ClassBloodmage));

		
		// The only upgrade slot at this tier unlocks ClassWizard.
		upgradeSlots.Add( new ClassSlot_Base(typeof(ClassWizard)) );
		
		
		seriesBuildings.Add(typeof(WizardsTower_lvl1));
		seriesBuildings.Add(typeof(WizardsTower_lvl2));
		seriesBuildings.Add(typeof(WizardsTower_lvl3));

		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_TOWER_0, true);
	}
	
	public override void Upgrade ()
	{
		base.Upgrade ();
		// Queued only after base.Upgrade has run.
		EventManager.AddEvent( new BuildingSpawnEvent( typeof(WizardsTower_lvl1) ));
	}
}
