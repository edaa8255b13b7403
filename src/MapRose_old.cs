/*
 * Defines a map button on the kingdom panel, which cannot be upgraded. Clicking it both shows the
 * map and sets the kingdom state to Map. Constructing it also queues an event that shows the
 * kingdom view.
 */
using UnityEngine;

public class MapRose_old : BuildingBase {

	public MapRose_old () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "MapRose";
		string bgFile = "textures/Panels/Kingdom/mapButton_Normal";

		// The label and tooltip keys are built from name, giving MapRose_Name and MapRose_ToolTip.
		buildingButton = TextButton.CreateNew( 14, 1, TextManager.getTextManager().GetText(name + "_Name") );
		parentPanel.AddChild( buildingButton );
		buildingButton.transform.localPosition = new Vector3( 1, 1, -1 );
		buildingButton.ToolTip = TextManager.getTextManager().GetText(name + "_ToolTip");

		buildingButton.AddEvent( InputEventType.MouseClick, typeof(UIShowMapEvent) );
		buildingButton.AddEvent( InputEventType.MouseClick, typeof(SetStateEvent), new object[] { KingdomState.Map } );
		buildingButton.Color = Color.green;

		// This event is queued during construction, not when the button is clicked.
		EventManager.AddEvent( new UIShowKingdomEvent() );

	}
}
