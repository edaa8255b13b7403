/// <summary>
/// Side of the speaker that a speech bubble's tail points from.
/// </summary>
public enum SpeechBubbleAlign
{
	none,
	left,
	right,
	up,
	down
}
