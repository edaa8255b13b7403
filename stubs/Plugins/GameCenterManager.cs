// Stand-in for the iOS Game Center plug-in: there is no Game Center here, so no player is ever signed in.
public static class GameCenterManager
{
	// The signed-in player; null because nobody signs in here.
	public static GameCenterPlayerTemplate player { get { return null; } }
}

public sealed class GameCenterPlayerTemplate
{
	public string playerId { get; private set; }
}

// The result of a Game Center call.
public class ISN_Result
{
	public bool IsSucceeded { get; private set; }
}
