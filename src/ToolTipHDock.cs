/// <summary>
/// Where a tooltip sits horizontally against its button: outside or inside the left or right edge.
/// </summary>
public enum ToolTipHDock
{
	LeftOut,
	LeftIn,
	Center,
	RightIn,
	RightOut
}
