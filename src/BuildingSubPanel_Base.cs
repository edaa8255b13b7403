using UnityEngine;

/// <summary>
/// A section of a building's panel (its puzzles, say), laid out in the panel's column and
/// refreshed with it.
/// </summary>
public class BuildingSubPanel_Base : InfoPanelBase
{
	protected BuildingPanel_Base parentPanel;
	protected BuildingBase building;

	public BuildingPanel_Base ParentPanel { get { return parentPanel; } }
	public BuildingBase Building { get { return building; } }

	protected BuildingSubPanel_Base()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Ties the section to its panel and building, then builds it; subclasses' factories call it.
	/// </summary>
	protected void Setup(BuildingPanel_Base _parentPanel, BuildingBase _building, float _width)
	{
		parentPanel = _parentPanel;
		building = _building;
		width = _width;
		PopulatePanel();
	}
}
