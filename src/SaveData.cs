using System;
using System.Collections.Generic;

/// <summary>
/// A profile's save: the history of kingdom events that rebuilds the kingdom, its gold and trophy
/// prices, the codex and encouragements, the UI settings, and the stamps that order its copies on
/// disk and on the web. Every saved value is a public read/write property, as the serializer
/// needs.
/// </summary>
public class SaveData
{
    public int version;
    public string profileName;
    public int orderStamp;
    public int orderStampUpload;
    public List<GameEvent> kingdomBuilderList;
    public bool tutorialEnabled;

    private bool basicTutorial;

    private string uniqueSaveID;
    private int kingdomGold;
    private Dictionary<Type, int> monsterTrophyValues;
    private Dictionary<string, int> encouragementValues;
    private HashSet<string> codexEntries;
    private HashSet<string> codexEntriesNew;

    private float selectorOpacity;
    private SelectModeEnum attackMode;
    private DragModeEnum dragMode;
    private EnemySelectEnum enemyButtonMode;
    private FilterModeEnum filterMode;
    private RadialModeEnum radialMode;
    private DeselectOnMoveEnum deselectOnMoveMode;

    public SaveData()
    {
        version = 0;
        profileName = string.Empty;
        orderStamp = 0;
        orderStampUpload = 0;
        kingdomBuilderList = new List<GameEvent>();
        tutorialEnabled = false;
        basicTutorial = false;

        uniqueSaveID = string.Empty;
        kingdomGold = 0;
        monsterTrophyValues = new Dictionary<Type, int>();
        encouragementValues = new Dictionary<string, int>();
        codexEntries = new HashSet<string>();
        codexEntriesNew = new HashSet<string>();

        selectorOpacity = 1f;
        attackMode = SelectModeEnum.Reset;
        dragMode = DragModeEnum.Reset;
        enemyButtonMode = EnemySelectEnum.Reset;
        filterMode = FilterModeEnum.Reset;
        radialMode = RadialModeEnum.Reset;
        deselectOnMoveMode = DeselectOnMoveEnum.Reset;
    }

    public int Version
    {
        get { return version; }
        set { version = value; }
    }

    public string ProfileName
    {
        get { return profileName; }
        set { profileName = value; }
    }

    /// <summary>
    /// Raised by every save; the copy with the higher stamp is the newer.
    /// </summary>
    public int OrderStamp
    {
        get { return orderStamp; }
        set { orderStamp = value; }
    }

    /// <summary>
    /// The stamp of the last copy the web took.
    /// </summary>
    public int OrderStampUpload
    {
        get { return orderStampUpload; }
        set { orderStampUpload = value; }
    }

    public List<GameEvent> KingdomBuilderList
    {
        get { return kingdomBuilderList; }
        set { kingdomBuilderList = value ?? new List<GameEvent>(); }
    }

    public bool TutorialEnabled
    {
        get { return tutorialEnabled; }
        set { tutorialEnabled = value; }
    }

    /// <summary>
    /// The kingdom was made for a player's very first profile, which takes the basic tutorial
    /// rather than the live-fire one.
    /// </summary>
    public bool BasicTutorial
    {
        get { return basicTutorial; }
        set { basicTutorial = value; }
    }

    public string UniqueSaveID
    {
        get { return uniqueSaveID; }
        set { uniqueSaveID = value; }
    }

    public int KingdomGold
    {
        get { return kingdomGold; }
        set { kingdomGold = value; }
    }

    public Dictionary<Type, int> MonsterTrophyValues
    {
        get { return monsterTrophyValues; }
        set { monsterTrophyValues = value ?? new Dictionary<Type, int>(); }
    }

    public Dictionary<string, int> EncouragementValues
    {
        get { return encouragementValues; }
        set { encouragementValues = value ?? new Dictionary<string, int>(); }
    }

    public HashSet<string> CodexEntries
    {
        get { return codexEntries; }
        set { codexEntries = value ?? new HashSet<string>(); }
    }

    public HashSet<string> CodexEntriesNew
    {
        get { return codexEntriesNew; }
        set { codexEntriesNew = value ?? new HashSet<string>(); }
    }

    public float SelectorOpacity
    {
        get { return selectorOpacity; }
        set { selectorOpacity = value; }
    }

    public SelectModeEnum AttackMode
    {
        get { return attackMode; }
        set { attackMode = value; }
    }

    public DragModeEnum DragMode
    {
        get { return dragMode; }
        set { dragMode = value; }
    }

    public EnemySelectEnum EnemyButtonMode
    {
        get { return enemyButtonMode; }
        set { enemyButtonMode = value; }
    }

    public FilterModeEnum FilterMode
    {
        get { return filterMode; }
        set { filterMode = value; }
    }

    public RadialModeEnum RadialMode
    {
        get { return radialMode; }
        set { radialMode = value; }
    }

    public DeselectOnMoveEnum DeselectOnMoveMode
    {
        get { return deselectOnMoveMode; }
        set { deselectOnMoveMode = value; }
    }
}
