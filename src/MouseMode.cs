/// <summary>
/// Older name for the PaperTextButton looks: plain, a light frame, a dark frame.
/// </summary>
public enum MouseMode
{
	none,
	highlight,
	darken
}
