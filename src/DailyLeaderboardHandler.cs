/*
 * Serves the score screen's daily leaderboards. The show, refresh, sort, day and page events each
 * update the view settings and then call Load. Load picks the overall or weekday panel, marks it
 * loading and starts a coroutine on the info carrier. The coroutine posts the account and view
 * settings to the leaderboard server, waits up to about 15 seconds, then parses a header line and
 * the rows and hands them to the panel. Without a stored username and password hash, the panel
 * shows a not-logged-in error and nothing is sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily leaderboards of the score screen: the day's table (by day, page and sort column) or
/// the overall one, for everyone or the player's friends. Read from the daily server, which needs
/// an account; without one the panel says so.
/// </summary>
public class DailyLeaderboardHandler : GameEventHandler
{
    private const string leaderboardURL = "http://saves.example/DailyLeaderboard.php?junkData=";

    /// <summary>
    /// These two are static, so the last choice stays in effect for every handler instance, and
    /// CurrentPanel reads showOverall to pick its panel.
    /// </summary>
    public static bool showOverall = false;
    public static bool showFriends = false;

    /// <summary>
    /// Counts days back from today; once clamped it lies between -6 and 0.
    /// </summary>
    private int dayOffset;
    private int rankOffset;
    private string sortColumn;

    public DailyLeaderboardHandler()
        : base((int)HandlerType.CommandHandler)
    {
        dayOffset = 0;
        // -1 is the own-page marker that showing a table and changing the day also reset to;
        // sorting sets 0 instead.
        rankOffset = -1;
        // An empty sort column is posted unchanged as the sort field.
        sortColumn = string.Empty;

        typeList.Add(typeof(ShowLeaderboardEvent));
        typeList.Add(typeof(RefreshLeaderboardEvent));
        typeList.Add(typeof(SortLeaderboardEvent));
        typeList.Add(typeof(ChangeLeaderboardDayEvent));
        typeList.Add(typeof(ChangeLeaderboardPageEvent));
    }

    private static DailyLeaderboardPanel CurrentPanel
    {
        get
        {
            // The coroutine later casts this panel to the overall or weekday subclass on the same
            // flag, so the two choices must stay in step.
            if (showOverall)
                return ScoreScreenManager.DailyLeaderboardPanel;
            return ScoreScreenManager.WeekdayLeaderboardPanel;
        }
    }

    public virtual void ProcessGameEvent(ShowLeaderboardEvent _event)
    {
        showFriends = _event.showFriends;
        showOverall = _event.showOverall;
        // A new table starts at the player's own page.
        rankOffset = -1;
        Load();
    }

    public virtual void ProcessGameEvent(RefreshLeaderboardEvent _event)
    {
        Load();
    }

    public virtual void ProcessGameEvent(SortLeaderboardEvent _event)
    {
        sortColumn = _event.sortColumn;
        // Re-sorting uses offset 0 rather than the -1 own-page marker.
        rankOffset = 0;
        Load();
    }

    public virtual void ProcessGameEvent(ChangeLeaderboardDayEvent _event)
    {
        // Only the last week can be looked back on, and not into the future.
        dayOffset = Mathf.Clamp(_event.dayOffset, -6, 0);
        // A request for -9 days becomes -6 and one for +2 becomes 0, and the page goes back to the
        // player's own.
        rankOffset = -1;
        Load();
    }

    public virtual void ProcessGameEvent(ChangeLeaderboardPageEvent _event)
    {
        // Paging keeps the day and sort column and only moves the offset.
        rankOffset = _event.rankOffset;
        Load();
    }

    /// <summary>
    /// Puts the panel up loading and asks the server for the rows.
    /// </summary>
    private void Load()
    {
        // With no panel, every event does nothing and no request is made.
        DailyLeaderboardPanel panel = CurrentPanel;
        if (panel == null)
            return;

        panel.sortColumn = sortColumn;
        // The weekday panel gets the day offset even while the overall panel is the one shown.
        if (ScoreScreenManager.WeekdayLeaderboardPanel != null)
            ScoreScreenManager.WeekdayLeaderboardPanel.dayOffset = dayOffset;
        // The panel is set to loading before the login check, so a missing account replaces the
        // loading state with the error.
        panel.SetLoading();

        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        if (info.username == string.Empty || info.passwordHash == string.Empty)
        {
            panel.SetError(TextManager.Text("Leaderboard_NotLoggedIn"));
            return;
        }

        // The coroutine gets the current settings as arguments, so events that arrive later do not
        // change a request already started.
        info.StartCoroutine(WWWloadLeaderboard(panel, showOverall, showFriends, dayOffset, rankOffset, sortColumn));
    }

    /// <summary>
    /// The server answers with a header line "myRank,totalRanks,yyyy-MM-dd" and then one row a
    /// line.
    /// </summary>
    private IEnumerator WWWloadLeaderboard(DailyLeaderboardPanel _panel, bool _overall, bool _friends, int _dayOffset, int _rankOffset, string _sortColumn)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        WWWForm form = new WWWForm();
        form.AddField("user", info.username);
        form.AddField("pass", info.passwordHash);
        form.AddField("action", _overall ? "overall" : "daily");
        form.AddField("friends", _friends ? 1 : 0);
        form.AddField("day_offset", _dayOffset);
        form.AddField("rank_offset", _rankOffset);
        form.AddField("sort", _sortColumn);
        // A fresh GUID is appended each time, so no two requests share a query string.
        WWW webConnection = new WWW(leaderboardURL + Guid.NewGuid().ToString(), form);

        // Polls every 0.2 seconds for up to 15 seconds; after that the request counts as failed.
        float counter = 0;
        while (counter < 15 && !webConnection.isDone)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
        }

        if (!webConnection.isDone || FileIO.WebConnectionError(webConnection))
        {
            _panel.SetError(TextManager.Text("Leaderboard_ConnectionError"));
            yield break;
        }

        // Splitting on both '\n' and '\r' and dropping empty entries handles either line ending.
        string[] lines = webConnection.text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        int myRank = 0;
        int totalRanks = 0;
        DateTime today = DateTime.Today;
        if (lines.Length > 0)
        {
            string[] header = lines[0].Split(',');
            // TryParse leaves 0 when a field is missing or not a number, and an unparsable date
            // keeps the local day; a header "12,340" gives rank 12 and total 340.
            if (header.Length > 0) int.TryParse(header[0], out myRank);
            if (header.Length > 1) int.TryParse(header[1], out totalRanks);
            DateTime serverDay;
            if (header.Length > 2 && DateTime.TryParse(header[2], out serverDay))
                today = serverDay;
        }

        if (_overall)
        {
            List<LeaderboardOverallData> rows = new List<LeaderboardOverallData>();
            // Rows start after the header at index 1, and rows that Parse returns as null are
            // skipped.
            for (int i = 1; i < lines.Length; i++)
            {
                LeaderboardOverallData row = LeaderboardOverallData.Parse(lines[i]);
                if (row != null)
                    rows.Add(row);
            }
            ((DailyLeaderboardOverallPanel)_panel).SetData(rows, myRank, totalRanks);
        }
        else
        {
            List<LeaderboardWeekdayData> rows = new List<LeaderboardWeekdayData>();
            for (int i = 1; i < lines.Length; i++)
            {
                LeaderboardWeekdayData row = LeaderboardWeekdayData.Parse(lines[i]);
                if (row != null)
                    rows.Add(row);
            }
            ((DailyLeaderboardWeekdayPanel)_panel).SetData(rows, myRank, totalRanks, today);
        }
        yield break;
    }
}
