/// <summary>
/// The buttons of one building panel: its upgrade, and the puzzle lists of its sections; and its
/// refresh. Made and removed with the panel.
/// </summary>
public class BuildingPanelHandler : GameEventHandler
{
	protected BuildingPanel_Base panel;

	public BuildingPanelHandler(BuildingPanel_Base _panel)
	{
		panel = _panel;
		typeList.Add(typeof(UIBuildingUpgradeEvent));
		typeList.Add(typeof(UISelectPuzzlePackEvent));
		typeList.Add(typeof(UIShowPuzzleEvent));
		typeList.Add(typeof(UIRefreshPanelEvent));
		typeList.Add(typeof(LockerKillEvent));
	}

	/// <summary>
	/// A locker emptied from the panel shows as such once the sales handler has done it.
	/// </summary>
	public virtual void ProcessGameEvent(LockerKillEvent _event)
	{
		if (panel.Visible)
		{
			EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panel));
		}
	}

	public virtual void ProcessGameEvent(UIRefreshPanelEvent _event)
	{
		if (_event.panel == panel)
		{
			panel.RefreshPanel();
		}
	}

	/// <summary>
	/// The building pays for its next level and gives way to it.
	/// </summary>
	public virtual void ProcessGameEvent(UIBuildingUpgradeEvent _event)
	{
		if (_event.building == panel.Building && _event.building.CanUpgrade && KingdomManager.kingdom.Gold >= _event.building.UpgradeCost)
		{
			_event.building.Upgrade();
		}
	}

	public virtual void ProcessGameEvent(UISelectPuzzlePackEvent _event)
	{
		if (_event.panel != null && _event.panel.ParentPanel == panel)
		{
			_event.panel.selectedPuzzle = _event.pack;
			_event.panel.UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, false);
		}
	}

	public virtual void ProcessGameEvent(UIShowPuzzleEvent _event)
	{
		if (_event.panel != null && _event.panel.ParentPanel == panel)
		{
			PuzzleViewPanel.CreateNew(_event.puzzle, _event.puzzlePack);
		}
	}
}
