using System;
using System.Collections.Generic;

/// <summary>
/// Everything the kingdom holds: treasury, buildings, dungeons, gods, shop pool, vetoes, potions,
/// trophy prices, the current state and the history of events its save replays.
/// </summary>
public class KingdomObject
{
    public const int NumPlayerRaces = 7;
    public const int NumMonsterRaces = 5;

    // The treasury starts with this cap until a bank raises it.
    private const int startingGoldMax = 1000;
    // Veto slots every kingdom has; quests add more, up to seven.
    private const int startingVetoSlots = 3;

    private int gold;
    private int goldMax;
    private int preparationCost;
    private RewardPot rewardPot;
    private KingdomState currentState;
    private bool autoAdvance;

    private List<BuildingBase> buildings;
    private List<DungeonBuildingBase> dungeons;
    private List<DungeonBuildingBase> randomDungeons;
    private List<Type> gods;
    private List<Type> shopItems;
    private List<Type> vetoItems;
    private PotionSlot potions;
    private Dictionary<Type, int> monsterTrophyValues;
    private List<DungeonRunSaveData> unattachedRuns;
    private List<Type> restrictedRaceClassList;
    private bool raceClassSelectionCollated;
    private List<GameEvent> history;
    private List<Type> allowedUpgrades;
    private List<Type> solvedPuzzles;

    private ToggleButtonGroup buildingGroup;
    private ToggleButtonGroup dungeonGroup;
    private ToggleButtonGroup questGroup;
    private ToggleButtonGroup raceGroup;
    private ToggleButtonGroup classGroup;

    public KingdomObject()
    {
        gold = 0;
        goldMax = startingGoldMax;
        preparationCost = 0;
        rewardPot = new RewardPot();
        currentState = KingdomState.DEFAULT;
        autoAdvance = false;

        buildings = new List<BuildingBase>();
        dungeons = new List<DungeonBuildingBase>();
        randomDungeons = new List<DungeonBuildingBase>();
        gods = new List<Type>();
        shopItems = new List<Type>();
        vetoItems = new List<Type>();
        for (int i = 0; i < startingVetoSlots; i++)
            vetoItems.Add(null);
        potions = new PotionSlot();
        monsterTrophyValues = new Dictionary<Type, int>();
        unattachedRuns = new List<DungeonRunSaveData>();
        restrictedRaceClassList = new List<Type>();
        raceClassSelectionCollated = true;
        history = new List<GameEvent>();
        allowedUpgrades = new List<Type>();
        solvedPuzzles = new List<Type>();

        buildingGroup = new ToggleButtonGroup();
        dungeonGroup = new ToggleButtonGroup();
        questGroup = new ToggleButtonGroup();
        raceGroup = new ToggleButtonGroup();
        classGroup = new ToggleButtonGroup();
    }

    #region accessors
    public int Gold
    {
        get { return gold; }
        set { gold = value; }
    }

    public int GoldMax
    {
        get { return goldMax; }
        set { goldMax = value; }
    }

    /// <summary>
    /// Sum of the chosen preparations' costs, charged when the run starts.
    /// </summary>
    public int PreparationCost
    {
        get { return preparationCost; }
        set { preparationCost = value; }
    }

    public RewardPot RewardPot
    {
        get { return rewardPot; }
    }

    public KingdomState CurrentState
    {
        get { return currentState; }
        set { currentState = value; }
    }

    public bool AutoAdvance
    {
        get { return autoAdvance; }
        set { autoAdvance = value; }
    }

    public List<BuildingBase> Buildings
    {
        get { return buildings; }
    }

    public List<DungeonBuildingBase> Dungeons
    {
        get { return dungeons; }
    }

    public List<DungeonBuildingBase> RandomDungeons
    {
        get { return randomDungeons; }
    }

    public List<Type> Gods
    {
        get { return gods; }
    }

    public List<Type> ShopItems
    {
        get { return shopItems; }
    }

    /// <summary>
    /// Item types kept out of the dungeons; a null entry is an empty veto slot.
    /// </summary>
    public List<Type> VetoItems
    {
        get { return vetoItems; }
    }

    public PotionSlot Potions
    {
        get { return potions; }
    }

    public Dictionary<Type, int> MonsterTrophyValues
    {
        get { return monsterTrophyValues; }
        set { monsterTrophyValues = value; }
    }

    /// <summary>
    /// Runs whose dungeon the kingdom does not (yet) have.
    /// </summary>
    public List<DungeonRunSaveData> UnattachedRuns
    {
        get { return unattachedRuns; }
    }

    public List<Type> RestrictedRaceClassList
    {
        get { return restrictedRaceClassList; }
    }

    /// <summary>
    /// True when races and classes are picked together in the race/class state.
    /// </summary>
    public bool RaceClassSelectionCollated
    {
        get { return raceClassSelectionCollated; }
        set { raceClassSelectionCollated = value; }
    }

    /// <summary>
    /// The events the save replays to rebuild this kingdom.
    /// </summary>
    public List<GameEvent> History
    {
        get { return history; }
    }

    /// <summary>
    /// Buildings whose upgrade a quest has opened (AllowBuildingUpgradeEvent).
    /// </summary>
    public List<Type> AllowedUpgrades
    {
        get { return allowedUpgrades; }
    }

    /// <summary>
    /// The puzzle dungeons won.
    /// </summary>
    public List<Type> SolvedPuzzles
    {
        get { return solvedPuzzles; }
    }

    public ToggleButtonGroup BuildingGroup
    {
        get { return buildingGroup; }
    }

    public ToggleButtonGroup DungeonGroup
    {
        get { return dungeonGroup; }
    }

    public ToggleButtonGroup QuestGroup
    {
        get { return questGroup; }
    }

    public ToggleButtonGroup RaceGroup
    {
        get { return raceGroup; }
    }

    public ToggleButtonGroup ClassGroup
    {
        get { return classGroup; }
    }
    #endregion

    #region methods
    public T GetBuilding<T>() where T : BuildingBase
    {
        foreach (BuildingBase building in buildings)
        {
            if (building.GetType() == typeof(T))
                return (T)building;
        }
        return null;
    }

    public BuildingBase GetBuilding(Type _buildingType)
    {
        foreach (BuildingBase building in buildings)
        {
            if (building.GetType() == _buildingType)
                return building;
        }
        return null;
    }

    public DungeonBuildingBase GetDungeon(Type _dungeonType)
    {
        foreach (DungeonBuildingBase dungeon in dungeons)
        {
            if (dungeon.Dungeon != null && dungeon.Dungeon.GetType() == _dungeonType)
                return dungeon;
        }
        return null;
    }

    /// <summary>
    /// Every accolade a dungeon can award, in badge order.
    /// </summary>
    public static List<Type> GetFullAccoladeList()
    {
        return new List<Type>
        {
            typeof(WarmongerAccolade),
            typeof(PotionAccolade),
            typeof(NoConversionAccolade),
            typeof(SpecialistAccolade),
            typeof(NoSpendingAccolade),
            typeof(FaithlessAccolade),
            typeof(ViciousAccolade),
            typeof(PuristAccolade),
            typeof(CheekyAccolade),
            typeof(UnstoppableAccolade),
            typeof(MaxLevelAccolade)
        };
    }

    /// <summary>
    /// Every class a dungeon can be won with (the dungeon panels grid all 21, five to a row).
    /// </summary>
    public static List<Type> GetFullClassList()
    {
        List<Type> classes = new List<Type>
        {
            typeof(ClassFighter),
            typeof(ClassBerserker),
            typeof(ClassWarlord),
            typeof(ClassThief),
            typeof(ClassRogue),
            typeof(ClassAssassin),
            typeof(ClassPriest),
            typeof(ClassMonk),
            typeof(ClassPaladin),
            typeof(ClassWizard),
            typeof(ClassSorcerer),
            typeof(ClassBloodmage),
            typeof(ClassTransmuter),
            typeof(ClassCrusader),
            typeof(ClassTinker),
            typeof(ClassChemist),
            typeof(ClassGoatMan),
            typeof(ClassHalfDragon),
            typeof(ClassVampire),
            typeof(ClassGorgon),
            typeof(ClassRatMonarch)
        };

        return classes;
    }
    #endregion
}
