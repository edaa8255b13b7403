/// <summary>
/// The daily run leaderboards.
/// </summary>
public class ShowLeaderboardEvent : GameEvent {
    
    public bool showFriends;
    public bool showOverall;
    /// <summary>
    /// False when the leaderboard panel is already up and only its view changes.
    /// </summary>
    public bool openPanel;
    
    public ShowLeaderboardEvent(bool _showFriends, bool _showOverall) : this(_showFriends, _showOverall, true) {
    }
    public ShowLeaderboardEvent(bool _showFriends, bool _showOverall, bool _openPanel) {
        showFriends = _showFriends;
        showOverall = _showOverall;
        openPanel = _openPanel;
    }
}
/// <summary>
/// Shows the page that starts at rankOffset; -1 shows the player's own page.
/// </summary>
public class ChangeLeaderboardPageEvent : GameEvent {
    
    public int rankOffset;
    
    public ChangeLeaderboardPageEvent(int _rankOffset) {
        rankOffset = _rankOffset;
    }
}
public class ChangeLeaderboardDayEvent : GameEvent {
    
    public int dayOffset;
    
    public ChangeLeaderboardDayEvent(int _dayOffset) {
        dayOffset = _dayOffset;
    }
}
/// <summary>
/// Sorts the overall board by the named column ("num_streak", "num_streak_best", "num_won").
/// </summary>
public class SortLeaderboardEvent : GameEvent {
    
    public string sortColumn;
    
    public SortLeaderboardEvent(string _sortColumn) {
        sortColumn = _sortColumn;
    }
}
public class RefreshLeaderboardEvent : GameEvent {
    
    public RefreshLeaderboardEvent() {
    }
}
public class SetLeaderboardNameEvent : GameEvent {
    
    public string name;
    
    public SetLeaderboardNameEvent(string _name) {
        name = _name;
    }
}
