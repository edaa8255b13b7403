/// <summary>
/// Where a tooltip sits vertically against its button.
/// </summary>
public enum ToolTipVDock
{
	Top,
	Center,
	Bottom
}
