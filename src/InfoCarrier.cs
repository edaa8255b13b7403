using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries the profile, the chosen run and the settings between scenes. It sits on the
/// "InfoCarrier" object that StartupScene creates, and survives every later load.
/// </summary>
public class InfoCarrier : MonoBehaviour
{
    private static InfoCarrier infoCarrier;

    private const string volumeKey = "DD_VolumeMaster";
    private const string effectsVolumeKey = "DD_EffectsVolumeMaster";

    // Profile and account. The account fields stay empty while nobody is logged in.
    public string ProfileName = "default";
    public string username = string.Empty;
    public string passwordHash = string.Empty;
    public string verificationHash = string.Empty;
    public bool Online;
    public bool TestOnline;
    public bool DemoMode;
    public bool SpecialEdition;
    public bool SecretsEnabled;
    public bool Crashed;

    // Saving and loading.
    public SaveData SaveData;
    public string SaveDataString = string.Empty;
    public string RunDataString = string.Empty;
    public bool IsLoading;
    public bool IsSaving;
    public bool IgnoreSaveFail;
    public bool SaveRetryPanelOpen;
    public bool ForceQuestRefresh;
    public bool ForceBasicTutorial;
    public List<DungeonRunSaveData> DungeonRunUploadQueue = new List<DungeonRunSaveData>();
    public Dictionary<string, int> StatsList = new Dictionary<string, int>();

    // Kingdom state the other scenes read.
    public HashSet<string> CodexEntries = new HashSet<string>();
    public HashSet<string> CodexEntriesNew = new HashSet<string>();
    public Dictionary<Type, int> MonsterTrophyValues = new Dictionary<Type, int>();
    public Dictionary<string, int> EncouragementValues = new Dictionary<string, int>();
    public TaskBase[] ActiveAdvisorTasks = new TaskBase[] {
        new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin))),
        new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin))),
        new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)))
    };
    public List<Type> Puzzles = new List<Type>();
    public bool NewPuzzles;
    public TypeWrapper GoldenMultiplierDungeonType = new TypeWrapper();
    public int GamblePrice;

    // The chosen run.
    public Type Dungeon;
    public string DungeonName = string.Empty;
    public Type RaceChoice;
    public string RaceName = string.Empty;
    public Type ClassChoice;
    public string ClassName = string.Empty;
    public QuestBase ActiveQuest;
    public List<QuestBase> QuestData = new List<QuestBase>();
    public List<BuildingSlot> Preparations = new List<BuildingSlot>();
    public List<BuildingSlot> UpgradeSlots = new List<BuildingSlot>();
    public AccoladesEnum AvailableAccolades = AccoladesEnum.None;
    public bool IsValueDungeon;
    public bool IsPuzzleDungeon;
    public int PuzzleTries;
    public bool ForceMale;
    public bool ForceFemale;
    public int GoldAllowance;
    public int ShopCount;
    public List<Type> EnemyTypes = new List<Type>();
    public List<Type> BossTypes = new List<Type>();
    public List<Type> GodTypes = new List<Type>();
    public List<Type> ShopItemTypes = new List<Type>();
    public List<Type> PotionItemTypes = new List<Type>();
    public List<Type> QuestItemPool = new List<Type>();
    public List<Type> itemTier0 = new List<Type>();
    public List<Type> itemTier1 = new List<Type>();
    public List<Type> itemTier3 = new List<Type>();

    // The previous run, offered again in the kingdom.
    public Type PrevDungeon;
    public Type PrevRaceChoice;
    public Type PrevClassChoice;
    public QuestBase PrevActiveQuest;

    // Daily runs.
    public bool DailyDungeon;
    public DateTime DailyDate = DateTime.Today;
    public string DailyAuthID = string.Empty;
    public bool AwardDailyGoldBonus;
    public bool ShowDailyGoldBonusToast;

    // The finished run, carried back to the score screen and the kingdom. The run id is cleared
    // once the run is recorded; a run started again (a restart) gets a new one when asked.
    private string runGuid;
    public string RunGuid
    {
        get
        {
            if (runGuid == null)
                runGuid = Guid.NewGuid().ToString();
            return runGuid;
        }
        set { runGuid = value; }
    }
    public bool ReturnedFromDungeon;
    public LootData LootData = new LootData();
    public ScoreData ScoreData;
    public DungeonRunSaveData DungeonRunData;

    // Settings. The volumes are kept in PlayerPrefs, the rest in the profile's save.
    public float VolumeMaster = 1f;
    public float EffectsVolumeMaster = 1f;
    public float SelectorOpacity = 1f;
    public FilterModeEnum FilterMode = FilterModeEnum.Point;
    public SelectModeEnum AttackSelectMode = SelectModeEnum.Classic;
    public DragModeEnum DragSelectMode = DragModeEnum.Reset;
    public EnemySelectEnum EnemySelectButton = EnemySelectEnum.Normal;
    public EnemySelectEnum EnemySelectButton_Save = EnemySelectEnum.Reset;
    public RadialModeEnum RadialMenuMode = RadialModeEnum.Reset;
    public DeselectOnMoveEnum DeselectOnMoveMode = DeselectOnMoveEnum.Deselect;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);

        if (PlayerPrefs.HasKey(volumeKey))
            VolumeMaster = PlayerPrefs.GetFloat(volumeKey);
        if (PlayerPrefs.HasKey(effectsVolumeKey))
            EffectsVolumeMaster = PlayerPrefs.GetFloat(effectsVolumeKey);
    }

    /// <summary>
    /// The carrier of the running game. The cached one is looked up again once it has been
    /// destroyed or renamed for destruction (a return to the start screen makes a new one).
    /// </summary>
    public static InfoCarrier GetInfoCarrier()
    {
        if (infoCarrier == null || infoCarrier.gameObject.name != "InfoCarrier")
        {
            infoCarrier = null;
            GameObject carrierObject = GameObject.Find("InfoCarrier");
            if (carrierObject != null)
                infoCarrier = carrierObject.GetComponent<InfoCarrier>();
        }
        return infoCarrier;
    }

    /// <summary>
    /// Writes the settings that belong to the machine rather than to a profile.
    /// </summary>
    public static void SavePlayerPrefs()
    {
        InfoCarrier info = GetInfoCarrier();
        if (info == null)
            return;

        PlayerPrefs.SetFloat(volumeKey, info.VolumeMaster);
        PlayerPrefs.SetFloat(effectsVolumeKey, info.EffectsVolumeMaster);
        PlayerPrefs.Save();
    }
}
