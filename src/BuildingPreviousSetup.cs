/*
 * Builds the kingdom-panel button that replays the previous run's setup. For each earlier choice
 * stored in InfoCarrier (dungeon type, race, class), it attaches a click event that reapplies that
 * choice. It then adds one SetStateEvent that picks the screen to go to next. The building cannot
 * be upgraded, and the button is disabled only when none of the three choices is found.
 */
using System;
using UnityEngine;

public class BuildingPreviousSetup : BuildingBase {

	public BuildingPreviousSetup () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;

		name = "previous run";
		string bgFile = "textures/Panels/Kingdom/mapButton_Normal";

		// The button is six by one units, with its label and tooltip read from the text manager.
		buildingButton = TextButton.CreateNew( 6, 1, TextManager.getTextManager().GetText("Setup_PreviousRun") );
		parentPanel.AddChild( buildingButton );
		buildingButton.transform.localPosition = new Vector3( 12.5f, 1, -1 );
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Setup_PreviousRun_Tooltip");

		bool dungeonSet = false;
		bool raceSet = false;
		bool classSet = false;

		Debug.Log( "DUNGEON" );
		//set Dungeon
		if( InfoCarrier.GetInfoCarrier().PrevDungeon != null ) {
			// Dungeons are matched on the runtime type of their Dungeon object, and every dungeon
			// of that type adds its own SetDungeonEvent.
			foreach( DungeonBuildingBase dbb in KingdomManager.kingdom.Dungeons ) {
				if( dbb.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().PrevDungeon ) {
					dungeonSet = true;
					buildingButton.AddEvent( InputEventType.MouseClick, typeof(SetDungeonEvent), new System.Object[] { dbb.Dungeon, dbb.Name, false } );
				}
			}
		}

		Debug.Log( "RACE" );
		//set race and class
		if( InfoCarrier.GetInfoCarrier().PrevRaceChoice != null ) {
			raceSet = true;
			// A race instance is built here only to read its display Name for the event arguments.
			string raceName = ((PlayerRace)InstanceBuilder.Build( InfoCarrier.GetInfoCarrier().PrevRaceChoice, false ) ).Name;
			buildingButton.AddEvent( InputEventType.MouseClick, typeof(RaceChoiceEvent), new System.Object[] { InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName } );
		}

		Debug.Log( "CLASS" );
		if( InfoCarrier.GetInfoCarrier().PrevClassChoice != null ) {
			classSet = true;
			string className = ((PlayerClass)InstanceBuilder.Build( InfoCarrier.GetInfoCarrier().PrevClassChoice )).Name;
			buildingButton.AddEvent( InputEventType.MouseClick, typeof(ClassChoiceEvent), new System.Object[] { InfoCarrier.GetInfoCarrier().PrevClassChoice, className } );
		}

		Debug.Log( "ACCESS?" );
		//set access
		if( dungeonSet && raceSet && classSet ) { //when have prev settings, go to preparation
			buildingButton.AddEvent( InputEventType.MouseClick, typeof(SetStateEvent), new System.Object[] { KingdomState.Preparation } );
		} else if( !dungeonSet ) { //if no dungeon, go there first
			buildingButton.AddEvent( InputEventType.MouseClick, typeof(SetStateEvent), new System.Object[] { KingdomState.Map } );
		} else if( !raceSet || !classSet ) { //if no race and class, set up to choose
			buildingButton.AddEvent( InputEventType.MouseClick, typeof(SetStateEvent), new System.Object[] { KingdomState.RaceClassChoice } );
		}

		Debug.Log( "DISABLE" );
		//disable if not enough info available
		if( !dungeonSet
			&& !raceSet
			&& !classSet ) {

			// When nothing was found, the button still carries the Map state event but is switched
			// off.
			buildingButton.ButtonEnabled = false;
		}



	}


}
