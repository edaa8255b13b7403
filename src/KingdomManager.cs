using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of the kingdom scene. Makes the managers, the kingdom's handlers and panels, then loads the
/// profile: the save's history of kingdom events is replayed to rebuild the kingdom.
/// </summary>
public class KingdomManager : MonoBehaviour
{
    public static KingdomObject kingdom = null;
    public static KingdomInterfaceManager interfaceManager = null;
    public static QuestManager questManager = null;
    public static ToastManager toastManager = null;
    public static EventManager eventManager = null;
    public static AnimationManager animationManager = null;
    public static SoundManager soundManager = null;
    public static InfoCarrier infoCarrier = null;

    public static bool KingdomExists
    {
        get { return kingdom != null; }
    }

    void Awake()
    {
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));

        GameObject renderManager = new GameObject();
        renderManager.name = "RenderManager";
        renderManager.AddComponent(typeof(RenderManager));

        GameObject eventGO = new GameObject();
        eventGO.name = "EventManager";
        eventManager = (EventManager)eventGO.AddComponent(typeof(EventManager));

        GameObject animationGO = new GameObject();
        animationGO.name = "Animation Manager";
        animationManager = (AnimationManager)animationGO.AddComponent(typeof(AnimationManager));

        soundManager = (SoundManager)new GameObject { name = "Sound Manager" }.AddComponent(typeof(SoundManager));

        kingdom = new KingdomObject();

        GameObject questGO = new GameObject();
        questGO.name = "QuestManager";
        questManager = (QuestManager)questGO.AddComponent(typeof(QuestManager));

        toastManager = new ToastManager();

        GameObject interfaceGO = new GameObject();
        interfaceGO.name = "KingdomInterfaceManager";
        interfaceManager = (KingdomInterfaceManager)interfaceGO.AddComponent(typeof(KingdomInterfaceManager));
    }

    void Start()
    {
        // A save still counted by the scene left behind (its completions went to that scene's
        // handler) must not hold this scene's saves back for ever.
        infoCarrier.IsSaving = false;
        EventManager.AddHandler(new SaveLoadHandler());
        EventManager.AddHandler(new SalesHandler());
        EventManager.AddHandler(new BlackMarketHandler());
        EventManager.AddHandler(new KingdomInterfaceHandler());
        EventManager.AddHandler(new KingdomStateHandler());
        EventManager.AddHandler(new KingdomHandler());
        EventManager.AddHandler(new KingdomQuestHandler());
        EventManager.AddHandler(new MapHandler());
        EventManager.AddHandler(toastManager);
        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new CodexHandler());
        EventManager.AddHandler(new MusicHandler());
        EventManager.AddHandler(new SceneHandler());
        EventManager.AddHandler(new LoginHandler());
        EventManager.AddHandler(new MouseOverHandler());
        EventManager.AddHandler(new SoundHandler());
        EventManager.AddHandler(new SlideSelectorHandler());
        EventManager.AddHandler(new SettingsHandler());
        EventManager.AddHandler(new ToggleGroupHandler());

        interfaceManager.CreatePanels();

        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
        EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
        if (MusicManager.GetMusicManager() != null)
            EventManager.AddEvent(new MusicSetGlobalVolumeEvent(MusicManager.GetMusicManager().Volume));
        EventManager.AddEvent(new MusicKingdomCheckEvent());

        // The profile chosen at the start screen; its save is already in the carrier.
        EventManager.AddEvent(new LoadProfileEvent(infoCarrier.ProfileName));
    }

    void Update()
    {
        KingdomInterfaceHandler interfaceHandler = EventManager.GetHandlerByType<KingdomInterfaceHandler>();
        if (interfaceHandler != null)
            interfaceHandler.Tick(Time.deltaTime);
    }

    void OnDestroy()
    {
        // The kingdom's objects stay readable from the dungeon (its quests and buildings), but
        // nothing new may be added to the history once the scene is gone.
        eventManager = null;
    }

    /// <summary>
    /// Appends a kingdom event to the history the save replays. Events replayed from the save are
    /// already in it, so nothing is added while loading.
    /// </summary>
    public static void AddSaveEvent(GameEvent _event)
    {
        if (kingdom == null || _event == null || InfoCarrier.GetInfoCarrier().IsLoading)
            return;

        kingdom.History.Add(_event);
    }

    /// <summary>
    /// The save of the kingdom as it stands: its history, gold and trophy prices, with the codex,
    /// encouragements and settings kept in the carrier.
    /// </summary>
    public static SaveData GetKingdomSaveData()
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        SaveData oldData = info.SaveData;
        SaveData saveData = new SaveData();

        if (oldData != null)
        {
            saveData.orderStamp = oldData.orderStamp;
            saveData.orderStampUpload = oldData.orderStampUpload;
            saveData.tutorialEnabled = oldData.tutorialEnabled;
            saveData.UniqueSaveID = oldData.UniqueSaveID;
        }
        if (string.IsNullOrEmpty(saveData.UniqueSaveID))
            saveData.UniqueSaveID = Guid.NewGuid().ToString();

        saveData.profileName = info.ProfileName;
        saveData.BasicTutorial = info.ForceBasicTutorial || (oldData != null && oldData.BasicTutorial);
        saveData.KingdomBuilderList = new List<GameEvent>(kingdom.History);
        saveData.KingdomGold = kingdom.Gold;
        saveData.MonsterTrophyValues = new Dictionary<Type, int>(kingdom.MonsterTrophyValues);

        if (info.EncouragementValues != null)
            saveData.EncouragementValues = new Dictionary<string, int>(info.EncouragementValues);
        if (info.CodexEntries != null)
            saveData.CodexEntries = new HashSet<string>(info.CodexEntries);
        if (info.CodexEntriesNew != null)
            saveData.CodexEntriesNew = new HashSet<string>(info.CodexEntriesNew);

        saveData.SelectorOpacity = info.SelectorOpacity;
        saveData.AttackMode = info.AttackSelectMode;
        saveData.DragMode = info.DragSelectMode;
        saveData.EnemyButtonMode = info.EnemySelectButton;
        saveData.FilterMode = info.FilterMode;
        saveData.RadialMode = info.RadialMenuMode;
        saveData.DeselectOnMoveMode = info.DeselectOnMoveMode;

        return saveData;
    }

    /// <summary>
    /// Rebuilds the kingdom from a save: the settings and codex go to the carrier, then every event
    /// of the history is replayed in order (with IsLoading set, so nothing is charged, animated or
    /// saved), then the gold is set and the runs are loaded.
    /// </summary>
    public static void LoadSavedData(SaveData _saveData)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.IsLoading = true;

        if (_saveData == null)
        {
            _saveData = new SaveData();
            _saveData.profileName = info.ProfileName;
        }

        // The tutorial the kingdom was made with stays its tutorial; a kingdom never saved yet has
        // the one the new-profile screen chose.
        if (_saveData.orderStamp != 0)
            info.ForceBasicTutorial = _saveData.BasicTutorial;

        questManager.Clear();
        // The buildings and quests make their badges available again as they are replayed.
        info.AvailableAccolades = AccoladesEnum.None;
        kingdom.History.Clear();
        kingdom.History.AddRange(_saveData.KingdomBuilderList);

        // The carrier keeps what a run changed (codex, encouragements, trophies) until the kingdom
        // takes it over; otherwise the save's copy is used.
        if (info.CodexEntries == null || info.CodexEntries.Count == 0)
            info.CodexEntries = new HashSet<string>(_saveData.CodexEntries);
        if (info.CodexEntriesNew == null)
            info.CodexEntriesNew = new HashSet<string>(_saveData.CodexEntriesNew);
        // The codex's contents, quests and credits pages are there from the start, as a daily run
        // opens them (StartDailyEvent); a kingdom with no building yet has no other page.
        StartupSaveLoadHandler.AddCodexStartEntries();
        if (info.EncouragementValues == null || info.EncouragementValues.Count == 0)
            info.EncouragementValues = new Dictionary<string, int>(_saveData.EncouragementValues);

        if (info.MonsterTrophyValues == null || info.MonsterTrophyValues.Count == 0)
            info.MonsterTrophyValues = new Dictionary<Type, int>(_saveData.MonsterTrophyValues);
        kingdom.MonsterTrophyValues = new Dictionary<Type, int>(info.MonsterTrophyValues);

        info.SelectorOpacity = _saveData.SelectorOpacity;
        if (info.AttackSelectMode == SelectModeEnum.Reset)
            info.AttackSelectMode = _saveData.AttackMode;
        if (info.DragSelectMode == DragModeEnum.Reset)
            info.DragSelectMode = _saveData.DragMode;
        if (info.EnemySelectButton == EnemySelectEnum.Reset)
            info.EnemySelectButton = _saveData.EnemyButtonMode;
        if (info.FilterMode == FilterModeEnum.Reset)
            info.FilterMode = _saveData.FilterMode;
        if (info.RadialMenuMode == RadialModeEnum.Reset)
            info.RadialMenuMode = _saveData.RadialMode;
        info.DeselectOnMoveMode = _saveData.DeselectOnMoveMode;

        foreach (GameEvent historyEvent in _saveData.KingdomBuilderList)
        {
            if (historyEvent != null)
                EventManager.AddEvent(historyEvent);
        }

        EventManager.AddEvent(new SetKingdomGoldEvent(_saveData.KingdomGold));
        // A run recorded by the score screen but never brought home (the game stopped on the
        // way) is brought home now.
        EventManager.AddEvent(new RecoverRunEvent());
        EventManager.AddEvent(new LoadDungeonRunsEvent(info.ProfileName));

        // A kingdom never saved (just made) is saved once it has loaded.
        if (_saveData.orderStamp == 0)
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(info.ProfileName, typeof(LoadKingdomStartEvent)));
    }
}
