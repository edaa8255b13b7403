/*
 * Defines the explorers' guild, which cannot be upgraded. Its available classes are not fixed:
 * Transmuter, Crusader and Tinker are added only for their finder quests that the quest manager
 * lists as complete. The class lists are rebuilt both when the building panel is created and when
 * race/class overlay buttons are set up. The panel can be opened directly on a chosen puzzle.
 * While the kingdom is in Map state, an interest marker shows whenever InfoCarrier reports new
 * puzzles.
 */
using UnityEngine;

public class ExplorerGuild : BuildingBase {

	public ExplorerGuild () : base( KingdomManager.interfaceManager.KingdomPanel ) {

		canUpgrade = false;
		upgradeCost = 0;

		name = "ExplorerGuild";
		layerButtonName = "Explorers0";
		overlayCenterPoint = new Vector3( 16.966667f, -4.5f, -3 );
		spriteNum_Header = 53264;

		string bgFile = "textures/Buildings/AdventurersGuild_lvl1";

		flagsOn.SetFlag( (int)LayerFlag.ExplorersGuild, true );

		seriesBuildings.Add( typeof(ExplorerGuild_lvl2) );
	}

	protected override void CreateBuildingPanel () {

		// Both lists are cleared so that each rebuild reflects only the current completed quests;
		// a quest type listed twice would add its class twice.
		PossibleClassTypes.Clear();
		classTypes.Clear();
		foreach( System.Type questType in KingdomManager.questManager.CompleteQuests ) {
			if( questType == typeof( FindTransmuterQuest ) ) {
				PossibleClassTypes.Add( typeof( ClassTransmuter ) );
				classTypes.Add( typeof( ClassTransmuter ) );
			}
			if( questType == typeof( FindCrusaderQuest ) ) {
				PossibleClassTypes.Add( typeof( ClassCrusader ) );
				classTypes.Add( typeof( ClassCrusader ) );
			}
			if( questType == typeof( FindTinkerQuest ) ) {
				PossibleClassTypes.Add( typeof( ClassTinker ) );
				classTypes.Add( typeof( ClassTinker ) );
			}
		}

		// Building the panel marks puzzles as seen, so the Map-state marker stays hidden
		// afterwards until NewPuzzles is set again.
		InfoCarrier.GetInfoCarrier().NewPuzzles = false;

		base.CreateBuildingPanel();
	}

	/// <summary>
	/// Creates the panel on first use, then shows and refreshes it. If a puzzle is given, it is
	/// selected in the puzzles sub-panel before that sub-panel's display is updated; with null, the
	/// display updates without changing the selection.
	/// </summary>
	public void ShowBuildingPanel ( PuzzleBase _puzzle ) {
		if( buildingPanel == null ) {
			CreateBuildingPanel();
		}

		buildingPanel.Visible = true;
		buildingPanel.RefreshPanel();

		foreach( BuildingSubPanel_Base bsp in buildingPanel.Panels ) {
			// The type match is exact, so a subclass of BuildingPanel_Puzzles would not be found
			// here.
			if( typeof( BuildingPanel_Puzzles ) == (bsp).GetType() ) {
				if( _puzzle == null ) {
					( ( BuildingPanel_Puzzles )bsp ).UpdatePuzzleDisplay( InfoCarrier.GetInfoCarrier().Puzzles, true );
				} else {
					( ( BuildingPanel_Puzzles )bsp ).selectedPuzzle = _puzzle;
					( ( BuildingPanel_Puzzles )bsp ).UpdatePuzzleDisplay( InfoCarrier.GetInfoCarrier().Puzzles, true );
				}
			}
		}
	}

	public override void SetupRaceClassOverlayButtons () {
		// Only classTypes is rebuilt here; PossibleClassTypes keeps whatever it last held.
		classTypes.Clear();
		foreach( System.Type questType in KingdomManager.questManager.CompleteQuests ) {
			if( questType == typeof( FindTransmuterQuest ) ) {
				classTypes.Add( typeof( ClassTransmuter ) );
			}
			if( questType == typeof( FindCrusaderQuest ) ) {
				classTypes.Add( typeof( ClassCrusader ) );
			}
			if( questType == typeof( FindTinkerQuest ) ) {
				classTypes.Add( typeof( ClassTinker ) );
			}
		}

		base.SetupRaceClassOverlayButtons();
	}

	public override void SetStateOverlay ( KingdomState kingdomStates ) {
		base.SetStateOverlay( kingdomStates );

		// The marker is reset on every state change and shown again only when both conditions
		// hold.
		interestIndicator.Visible = false;
		if( kingdomStates == KingdomState.Map
			&& InfoCarrier.GetInfoCarrier().NewPuzzles ) {

			interestIndicator.Visible = true;
		}
	}

	protected override void SetupSlots () {
		base.SetupSlots();
		// The plain BuildingSlot is added after the base slots.
		slots.Add( new BuildingSlot() );
	}
}
