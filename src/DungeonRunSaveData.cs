/// <summary>
/// The record of a finished run kept with the profile: dungeon, race, class, time, badges and how
/// it ended. Saved to its own .run file and to the web.
/// </summary>
public class DungeonRunSaveData
{
    private string runGuid;
    private string uniqueSaveID;
    private TypeWrapper dungeonType;
    private TypeWrapper race;
    private TypeWrapper playerClass;
    private int time;
    private int badges;
    private bool victory;
    private bool escape;
    private bool uploaded;
    private bool dailyRun;

    public DungeonRunSaveData()
    {
        runGuid = string.Empty;
        uniqueSaveID = string.Empty;
        dungeonType = new TypeWrapper();
        race = new TypeWrapper();
        playerClass = new TypeWrapper();
    }

    public DungeonRunSaveData(string _runGuid, string _uniqueSaveID)
        : this()
    {
        runGuid = _runGuid;
        uniqueSaveID = _uniqueSaveID;
    }

    public string RunGuid
    {
        get { return runGuid; }
        set { runGuid = value; }
    }

    /// <summary>
    /// The UniqueSaveID of the kingdom the run belongs to.
    /// </summary>
    public string UniqueSaveID
    {
        get { return uniqueSaveID; }
        set { uniqueSaveID = value; }
    }

    public TypeWrapper DungeonType
    {
        get { return dungeonType; }
        set { dungeonType = value; }
    }

    public TypeWrapper Race
    {
        get { return race; }
        set { race = value; }
    }

    public TypeWrapper Class
    {
        get { return playerClass; }
        set { playerClass = value; }
    }

    /// <summary>
    /// Seconds played.
    /// </summary>
    public int Time
    {
        get { return time; }
        set { time = value; }
    }

    /// <summary>
    /// The AccoladesEnum bits earned.
    /// </summary>
    public int Badges
    {
        get { return badges; }
        set { badges = value; }
    }

    public bool Victory
    {
        get { return victory; }
        set { victory = value; }
    }

    /// <summary>
    /// True when the hero came out alive.
    /// </summary>
    public bool Escape
    {
        get { return escape; }
        set { escape = value; }
    }

    public bool Uploaded
    {
        get { return uploaded; }
        set { uploaded = value; }
    }

    public bool DailyRun
    {
        get { return dailyRun; }
        set { dailyRun = value; }
    }
}
