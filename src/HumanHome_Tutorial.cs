/*
 * Defines the tutorial version of the human quarter. It unlocks the Human race on the
 * HumanQuarterUS layer. Clicking its button does not open a building panel, and it shows its own
 * tutorial help panel.
 */
using UnityEngine;

public class HumanHome_Tutorial : BuildingBase {


	public HumanHome_Tutorial () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "HumanHomeTut";
		layerButtonName = "HumanQ0";
		// This overlay point differs from the one HumanHome_lvl1 uses.
		overlayCenterPoint = new Vector3( 8.333333f, -6.1666665f, -3 );
		spriteNum_Header = 53252;

		string bgFile = "textures/Buildings/HumanHome_lvl1";

		raceTypes.Add( typeof( RaceHuman ) );

		seriesBuildings.Add(typeof(HumanHome_lvl1));
		flagsOn.SetFlag( (int)LayerFlag.HumanQuarterUS, true );
	}

	public override void ShowHelpPanel () {
		Help_HumanHome_TutorialPanel.CreateNew();
	}

	protected override void SetupButtons () {
		base.SetupButtons();
		// The removal must come after base.SetupButtons, which is where the building panel click
		// event would be added.
		buildingButton.RemoveEvent( InputEventType.MouseClick, typeof( UIShowBuildingPanelEvent ) );
	}
}
