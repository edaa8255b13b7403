/// <summary>
/// The two directions a ToggleButton flips in.
/// </summary>
public enum MouseEventToggles
{
	toggledOn,
	toggledOff
}
