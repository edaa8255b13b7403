/// <summary>
/// Flags for when a panel in the panel stack closes by itself: TabbedPanelStack.RemovePanels(x)
/// removes every panel whose RemoveOn shares a bit with x, so Never (no bits) stays put.
/// Panels write it bare or as InfoPanelBase.RemoveOnEnum (see InfoPanelBase).
/// </summary>
[System.Flags]
public enum RemoveOnEnum
{
	Never = 0,
	MoveEvent = 1,
	MouseGridEvent = 2
}
