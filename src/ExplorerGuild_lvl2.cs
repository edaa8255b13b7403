/*
 * Defines the second explorers' guild level. It first runs the ExplorerGuild constructor, then
 * switches its layer from Explorers0 to Explorers1 and points its series back at the first level.
 */
using UnityEngine;

public class ExplorerGuild_lvl2 : ExplorerGuild {

	public ExplorerGuild_lvl2() {
		layerButtonName = "Explorers1";

		// The ExplorersGuild flag set on by the base constructor stays in flagsOn, and it is also
		// marked here in flagsOff.
		flagsOff.SetFlag( (int)LayerFlag.ExplorersGuild, true );
		flagsOn.SetFlag( (int)LayerFlag.ExplorersGuild1, true );

		// Clearing removes the base constructor's link to this same type.
		seriesBuildings.Clear();
		seriesBuildings.Add( typeof( ExplorerGuild ) );
	}
}
