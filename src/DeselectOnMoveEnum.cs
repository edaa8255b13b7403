/// <summary>
/// Whether moving closes the selected-enemy panel. Reset marks a setting not yet chosen.
/// </summary>
public enum DeselectOnMoveEnum
{
	Reset,
	Deselect,
	KeepSelected
}
