/// <summary>
/// Coloured PaperTextButton frames.
/// </summary>
public enum UIColor
{
	Green
}
