/// <summary>
/// A row of a day's leaderboard, as the daily server sends it: rank (from 0), name, damage,
/// experience, piety, whether the run was won, its time in seconds (-1 when unfinished), the
/// preparations taken (one digit a row, 0 for none) and the day's seed.
/// </summary>
public class LeaderboardWeekdayData
{
    public int rank;
    public string name;
    public int damage;
    public int xp;
    public int piety;
    public bool victory;
    public int time;
    public int preps;
    public int seed;

    public LeaderboardWeekdayData()
    {
        name = string.Empty;
        time = -1;
    }

    /// <summary>
    /// A row of the server's answer: the fields in the order above, separated by commas; null when
    /// the row does not read.
    /// </summary>
    public static LeaderboardWeekdayData Parse(string _row)
    {
        string[] fields = _row.Split(',');
        if (fields.Length < 9)
            return null;

        LeaderboardWeekdayData data = new LeaderboardWeekdayData();
        if (!int.TryParse(fields[0], out data.rank)) return null;
        data.name = fields[1];
        int.TryParse(fields[2], out data.damage);
        int.TryParse(fields[3], out data.xp);
        int.TryParse(fields[4], out data.piety);
        data.victory = fields[5].Trim() == "1";
        int.TryParse(fields[6], out data.time);
        int.TryParse(fields[7], out data.preps);
        int.TryParse(fields[8], out data.seed);
        return data;
    }
}
