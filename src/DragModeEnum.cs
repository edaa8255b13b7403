/// <summary>
/// Old drag-select setting. Reset marks a setting not yet chosen.
/// </summary>
public enum DragModeEnum
{
	Reset,
	Off,
	Cross,
	Clockwise
}
