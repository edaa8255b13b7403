// Stand-in for the iOS Game Center plug-in: there is no Game Center here, so no player is ever signed in.
public static class GameCenterManager
{
	public static bool IsPlayerAuthenticated { get { return false; } }

	// The signed-in player; null because nobody signs in here.
	public static GameCenterPlayerTemplate player { get { return null; } }

	public static void init() { }
}

public sealed class GameCenterPlayerTemplate
{
	public GameCenterPlayerTemplate(string _playerId, string _alias)
	{
		playerId = _playerId;
		alias = _alias;
	}

	public string playerId { get; private set; }
	public string alias { get; private set; }
}

// The result of a Game Center call.
public class ISN_Result
{
	public ISN_Result(bool _isSucceeded)
	{
		IsSucceeded = _isSucceeded;
	}

	public bool IsSucceeded { get; private set; }
	public bool IsFailed { get { return !IsSucceeded; } }
}
