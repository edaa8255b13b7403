/*
 * Sets up a dungeon scene from the settings held in the InfoCarrier. Start creates each manager on
 * its own GameObject, publishes it in a static field for other code to reach, registers the
 * scene's event handlers and queues the initial volume events. Unity runs a component's Awake
 * during AddComponent, so the EventManager must be created before any code here, or any later
 * manager's Awake, queues handlers or events; otherwise its Awake would clear them, or they would
 * be dropped.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GridManager  gridManager  = null;
    public static EventManager eventManager = null;
    public static MouseFollower mouseFollower = null;
    public static InterfaceManager interfaceManager = null;
    public static QuestManager questManager = null;
    public static PlayerObject player = null;
    public static InfoCarrier infoCarrier = null;
    public static AnimationManager animationManager = null;
    public static SoundManager soundManager = null;
    public static DungeonBuilderBase dungeon = null;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find needs an object named InfoCarrier in the scene; the later steps read the
        // player's choices from it.
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
        InfoCarrier.GetInfoCarrier().DailyAuthID = string.Empty;

        // Unload kingdom textures due to risk of out of memory
        SpriteLoader.GetSpriteLoader().UnloadKingdomTextures();

        GameObject renderManager = new GameObject();
        renderManager.name = "RenderManager";
        renderManager.AddComponent(typeof(RenderManager));

        GameObject eventGO = new GameObject();
        eventGO.name = "EventManager";
        eventManager = (EventManager)eventGO.AddComponent("EventManager");
        
        GameObject animationObj = new GameObject();
        animationObj.name = "Animation Manager";
        animationManager = (AnimationManager)animationObj.AddComponent(typeof(AnimationManager));
        // add some particles
        int nObjPool = 30;
        nObjPool = 15;
        for (int i = 0; i < nObjPool; i++)
            AnimParticles.addNewSystemToPool();

        EventManager.AddHandler(new GameHandler());

        GameObject mouseFollowerGO = new GameObject();
        mouseFollowerGO.name = "MouseFollower";
        mouseFollower = (MouseFollower)mouseFollowerGO.AddComponent("MouseFollower");

        GameObject playerGO = new GameObject();
        playerGO.name = "Player";
        player = (PlayerObject)playerGO.AddComponent("PlayerObject");
        // Overrides the default sex only when exactly one of the two flags is set; with both set
        // or neither set, IsFemale keeps its value.
        if (infoCarrier.ForceFemale != infoCarrier.ForceMale)
            player.IsFemale = infoCarrier.ForceFemale;

        // player
        PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(infoCarrier.ClassChoice);
        // The race is built with IsFemale as its constructor argument, so the override above must
        // happen first.
        PlayerRace playerRace = (PlayerRace)InstanceBuilder.Build(infoCarrier.RaceChoice, new object[] { player.IsFemale });
        player.SetupPlayer(playerRace, playerClass);

        GameObject gridManagerGO = new GameObject();
        gridManagerGO.name = "GridManager";
        // GridManager's Awake builds the dungeon and queues handlers and events as soon as it is
        // added, so it must come after the EventManager exists.
        gridManager = (GridManager)gridManagerGO.AddComponent("GridManager");

        GameObject interfaceManagerGO = new GameObject();
        interfaceManagerGO.name = "InterfaceManager";
        interfaceManager = (InterfaceManager)interfaceManagerGO.AddComponent("InterfaceManager");

        soundManager = (SoundManager)new GameObject { name = "Sound Manager" }.AddComponent(typeof(SoundManager));

        GameObject questManagerGO = new GameObject();
        questManagerGO.name = "QuestManager";
        questManager = (QuestManager)interfaceManagerGO.AddComponent(typeof(QuestManager));
        questManager.SetupDungeonQuests(infoCarrier.QuestData);

        // Advisor tasks register their handlers only outside puzzle dungeons; a puzzle dungeon
        // instead queues a selector clear behind all other events.
        if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            foreach (TaskBase task in infoCarrier.ActiveAdvisorTasks)
                task.AddHandler();
        } else {
            EventManager.AddEventAtEndOfQueue(new UIClearGridSelectorEvent());
        }

        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new CodexHandler());
        EventManager.AddHandler(new DungeonSaveLoadHandler());
        EventManager.AddHandler(new ToggleGroupHandler());

        // Queued with AddEvent, these events run in the first Update, in the order added.
        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
        EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
        if(MusicManager.GetMusicManager() != null)
            EventManager.AddEvent(new MusicSetGlobalVolumeEvent(MusicManager.GetMusicManager().Volume));

        EventManager.AddHandler(new MusicHandler());

        AltarInfoPanel.CreateNew();
        DungeonExitPanel.CreateNew();
        DungeonStairsPanel.CreateNew();
        EnemyInfoPanel.CreateNew();
        EnemySelectedInfoPanel.CreateNew();
        EnemyTrophyPanel.CreateNew();
        GodActiveInfoPanel.CreateNew();
        PickupInfoPanel.CreateNew();
        PlayerInfoPanel.CreateNew();
        PotionShopInfoPanel.CreateNew();
        RadialSelectionPanel.CreateNew();
        ShopInfoPanel.CreateNew();
        SignpostPanel.CreateNew();
    }
    
    public static bool CanAttackEnemy(EnemyBase enemy)
    {
        return true;
    }
}
