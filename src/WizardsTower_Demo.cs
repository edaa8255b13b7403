/*
 * Defines a tower building whose constructor creates its own localized text button on the parent
 * panel, with a tooltip and a click event that opens this building's panel. It lists two classes,
 * a glyph, two enemies and two bosses. SetupSlots adds a fireball glyph magnet and two pickup
 * swaps after the base slots.
 */
using UnityEngine;

public class WizardsTower_Demo : BuildingBase
{
	public WizardsTower_Demo () : base (KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		
		name = "WizardsTower03";
		string spritePath = "textures/Buildings/AdventurersGuild_lvl2";

		buildingButton = TextButton.CreateNew(7.0f, 1.0f, TextManager.getTextManager().GetText("WizardsTower_Name03"));
		parentPanel.AddChild(buildingButton);
		// Placed at a fixed local position on parentPanel, in front at z -1.
		buildingButton.transform.localPosition = new Vector3(1f, 12.5f, -1f);
		
		buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip03");
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(UIShowBuildingPanelEvent), new object[]{this});
		
		
		classTypes.Add(typeof(ClassWizard));
		classTypes.Add(typeof(ClassSorcerer));

		possibleClassTypes.Add(typeof(ClassWizard));
		possibleClassTypes.Add(typeof(ClassSorcerer));

		glyphTypes.Add(typeof(BloodPowerGlyph));
		
		enemyTypes.Add( typeof(Goat) );
		enemyTypes.Add( typeof(Golem) );
		
		bossTypes.Add( typeof(GoatBoss) );
		bossTypes.Add( typeof(GolemBoss) );
	}
	
	protected override void SetupSlots ()
	{
		// Base slots come first, so the three added here follow them in the list.
		base.SetupSlots();
		
		slots.Add( new GlyphMagnet_Fireball());
		slots.Add( new PickupSwap_AttackForMana()); 
		slots.Add( new PickupSwap_ManaForHealth());
	}
}
