/// <summary>
/// A row of the overall daily leaderboard: rank (from 0), name, the current and best streaks of
/// days won, and the days won in all.
/// </summary>
public class LeaderboardOverallData
{
    public int rank;
    public string name;
    public int streak;
    public int bestStreak;
    public int wins;

    public LeaderboardOverallData()
    {
        name = string.Empty;
    }

    /// <summary>
    /// A row of the server's answer: the fields in the order above, separated by commas; null when
    /// the row does not read.
    /// </summary>
    public static LeaderboardOverallData Parse(string _row)
    {
        string[] fields = _row.Split(',');
        if (fields.Length < 5)
            return null;

        LeaderboardOverallData data = new LeaderboardOverallData();
        if (!int.TryParse(fields[0], out data.rank)) return null;
        data.name = fields[1];
        int.TryParse(fields[2], out data.streak);
        int.TryParse(fields[3], out data.bestStreak);
        int.TryParse(fields[4], out data.wins);
        return data;
    }
}
