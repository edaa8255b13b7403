/// <summary>
/// Look of a speech bubble: spoken words or a game event notice.
/// </summary>
public enum SpeechBubbleType
{
	none,
	speech,
	game_event
}
