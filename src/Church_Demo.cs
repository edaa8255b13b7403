/*
 * Defines a fixed Church building for demo play that cannot be upgraded. It places its own text
 * button on the kingdom panel, and clicking that button opens this building's panel. It fills in
 * the Priest and Monk classes, the heal glyph, serpent and dragon-spawn enemies and their bosses,
 * and adds one scout slot after the base slots.
 */
using UnityEngine;

public class Church_Demo : BuildingBase {

	public Church_Demo () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "Church03";
		string bgFile = "textures/Buildings/AdventurersGuild_lvl2";

		buildingButton = TextButton.CreateNew( 7, 1, TextManager.getTextManager().GetText("Church_Name03") );
		parentPanel.AddChild( buildingButton );
		buildingButton.transform.localPosition = new Vector3( 1, 14, -1 );
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Church_ToolTip03");

		// The building passes itself as the event argument, so the panel that opens is this one.
		buildingButton.AddEvent( InputEventType.MouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );

		classTypes.Add( typeof( ClassPriest ) );
		classTypes.Add( typeof( ClassMonk ) );

		possibleClassTypes.Add( typeof( ClassPriest ) );
		possibleClassTypes.Add( typeof( ClassMonk ) );

		glyphTypes.Add( typeof( HealGlyph ) );

		enemyTypes.Add( typeof( Serpent ) );
		enemyTypes.Add( typeof( DragonSpawn ) );

		bossTypes.Add( typeof( SerpentBoss ) );
		bossTypes.Add( typeof( DragonSpawnBoss ) );
	}

	protected override void SetupSlots () {
		base.SetupSlots();
		// Runs after base.SetupSlots, so the scout slot comes after whatever slots the base adds.
		slots.Add( new Church_ScoutPlayer() );
	}
}
