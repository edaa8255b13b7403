/// <summary>
/// Side of a message that its picture sits on.
/// </summary>
public enum ImageAlign
{
	left,
	right
}
