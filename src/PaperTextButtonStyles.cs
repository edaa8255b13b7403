/// <summary>
/// Frames of a PaperTextButton; the value is the style number its CreateNew takes.
/// </summary>
public enum PaperTextButtonStyles
{
	Paper,
	Black,
	MetalButton,
	Green
}
