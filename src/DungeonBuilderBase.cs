/*
 * Builds one dungeon floor and the child dungeons that stairs lead to from it. Build collects
 * enemy, boss and god types and fills the secret region pool, so it has to run before BuildLevel.
 * BuildLevel then creates and registers a GridLevel, places the player, measures walking
 * distances, spawns enemies and altars, picks region sub-dungeons, and links each child grid with
 * stairs events. Pickups are collected as SpawnPickupEventBase objects in itemList through
 * AddItemEvent, given cells in FinalisePickups and queued by PlacePickups. Run-wide state comes
 * from InfoCarrier, and most effects are queued on EventManager rather than applied at once.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Subclasses adjust the protected fields and override the virtual steps; the constructor sets
/// defaults that BuildLevel and PlaceEnemies read later.
/// </summary>
public class DungeonBuilderBase
{
    /// <summary>
    /// Stairs cell in the parent grid when this builder is a child; an x of -1 makes the parent
    /// pick a random cell in BuildLevel.
    /// </summary>
    protected GridPos sourcePos = new GridPos();
    protected GridManager gridManager;
    protected List<string> normalSongList;
    protected List<string> bossSongList;
    protected List<string> introSongList;
    protected List<Type> regionPool;
    protected List<Type> secretRegionPool;
    /// <summary>
    /// Pool that PlaceEnemies draws regular enemy types from; Build appends the run's enemy types
    /// to it.
    /// </summary>
    protected List<Type> enemyTypeList;
    protected List<Type> bossTypeList;
    protected List<Type> godTypeList;
    /// <summary>
    /// Enemies spawn at levels 1 up to bossLevel - 1 and bosses at bossLevel; it also divides
    /// maxDistance into the distance bands.
    /// </summary>
    protected int bossLevel;
    protected List<SpawnPickupEventBase> itemList;
    protected List<Type> glyphPool;
    /// <summary>
    /// Built by PlaceShops for the root floor, either as an empty Chooser or as a
    /// ProbabilityChooser over the remaining shop item types.
    /// </summary>
    protected Chooser shopItemChooser;
    protected Chooser glyphChooser;
    /// <summary>
    /// Number of glyph pickups PopulatePickups requests; SetGlyphs sets it to 5 and preparations
    /// move it up or down.
    /// </summary>
    protected int glyphNumber;
    protected int glyphPriority;
    protected bool glyphWeighting;
    protected int glyphValue;
    /// <summary>
    /// Player start cell; an x below zero means generation gave no start cell yet.
    /// </summary>
    protected GridPos playerPos;
    /// <summary>
    /// Return value of FindGridBlockDistances, one more than the deepest distance level reached
    /// from the player.
    /// </summary>
    protected int maxDistance;
    protected int numStairs;
    protected GridLevel myGrid;
    /// <summary>
    /// Builders handled after this grid is drawn; each gets NumStairs stairs from this grid into
    /// its own grid.
    /// </summary>
    protected List<DungeonBuilderBase> childDungeons;
    /// <summary>
    /// Passed to PlaceEnemies as the placement weight that spreads the minimum distance across
    /// levels, and as the upper bound that limits how far past that minimum an enemy may stand.
    /// </summary>
    protected float enemyLowerBound;
    protected float enemyUpperBound;
    /// <summary>
    /// Copied onto the GridLevel in BuildLevel before the grid is registered.
    /// </summary>
    protected float enemyHealthToughness;
    protected float enemyDamageToughness;
    protected Difficulty difficultyRating;
    protected bool addRandom;
    protected bool trophyDrops;
    protected bool isRoot;
    protected bool randomDraw;
    protected bool hideCompletion;
    protected bool allowClassBonus;
    protected bool isSecret;
    /// <summary>
    /// Maximum number of enemies that go through the choke point search; chokePerLevel decides
    /// whether the count restarts each level or runs over all levels.
    /// </summary>
    protected int chokeEnemies;
    protected bool chokePerLevel;
    protected string wallSprite;
    protected string floorSprite;
    protected string waterSprite;
    /// <summary>
    /// Quest type subclasses can force; only exposed through ForceQuest.
    /// </summary>
    protected Type forceQuest;

    /// <summary>
    /// Default settings; subclasses can change them after this constructor has run.
    /// </summary>
    public DungeonBuilderBase()
    {
        this.enemyTypeList = new List<Type>();
        this.bossTypeList = new List<Type>();
        this.godTypeList = new List<Type>();
        this.bossLevel = 10;
        this.itemList = new List<SpawnPickupEventBase>();
        this.regionPool = new List<Type>();
        this.secretRegionPool = new List<Type>();
        this.childDungeons = new List<DungeonBuilderBase>();
        this.introSongList = new List<string>();
        this.normalSongList = new List<string>();
        // UnityEngine.Random.Range with int arguments excludes the upper bound, so exactly one of
        // the four intro and loop pairs is added.
        switch (UnityEngine.Random.Range(0, 4))
        {
            case 0:
                introSongList.Add("DesertIntro");
                normalSongList.Add("DesertLoop");
                break;
            case 1:
                introSongList.Add("JungleIntro");
                normalSongList.Add("JungleLoop");
                break;
            case 2:
                introSongList.Add("TundraIntro");
                normalSongList.Add("TundraLoop");
                break;
            case 3:
                introSongList.Add("SwampIntro");
                normalSongList.Add("SwampLoop");
                break;
        }
        this.bossSongList = new List<string>();
        this.bossSongList.Add("DungeonTest_02");
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 1f;
        this.enemyDamageToughness = 1;
        this.enemyHealthToughness = 1;
        this.difficultyRating = Difficulty.Normal;
        this.randomDraw = false;
        this.hideCompletion = false;
        this.allowClassBonus = true;
        this.addRandom = false;
        this.trophyDrops = true;
        this.isSecret = false;
        // With the default 999 and chokePerLevel on, a level never reaches the cap, because the
        // most enemies any level places is ten, on level 1.
        this.chokeEnemies = 999;
        this.chokePerLevel = true;
        this.glyphWeighting = false;
        this.glyphValue = 100;
        this.numStairs = 1;
    }
    public GridPos PlayerPos { get { return playerPos; } }
    public GridLevel MyGrid { get { return myGrid; } }
    public bool IsRoot { get { return isRoot; } }

    public bool RandomDraw { get { return randomDraw; } }
    public bool HideCompletion { get { return hideCompletion; } }
    public bool AllowClassBonus { get { return allowClassBonus; } }

    public bool AddRandom { get { return addRandom; } }

    public List<string> NormalSongList { get { return normalSongList; } }

    public List<string> BossSongList { get { return bossSongList; } }

    public List<DungeonBuilderBase> ChildDungeons { get { return childDungeons; } set { childDungeons = value; } }

    public List<SpawnPickupEventBase> ItemList { get { return itemList; } set { itemList = value; } }

    public float EnemyHealthToughness { get { return enemyHealthToughness; } }
    public float EnemyDamageToughness { get { return enemyDamageToughness; } }
    public float EnemyLowerBound { get { return enemyLowerBound; } }
    public float EnemyUpperBound { get { return enemyUpperBound; } }
    public int MaxDistance { get { return maxDistance; } }
    public int BossLevel { get { return bossLevel; } }
    public Difficulty DifficultyRating { get { return difficultyRating; } }

    public List<Type> BossTypeList { get { return bossTypeList; } }
    public List<Type> GodTypeList { get { return godTypeList; } }

    public List<Type> RegionPool { get { return regionPool; } }

    public Chooser ShopItemChooser { get { return shopItemChooser; } }
    public Chooser GlyphChooser { get { return glyphChooser; } }
    public int GlyphNumber { get { return glyphNumber; } set { glyphNumber = value; } }
    public bool GlyphWeighting { get { return glyphWeighting; } }
    public bool TrophyDrops { get { return trophyDrops; } }
    public int NumStairs { get { return numStairs; } set { numStairs = value; } }

    public Type ForceQuest { get { return forceQuest; } }

    public bool IsSecret { get { return isSecret; } }

    /// <summary>
    /// Builds the glyph pool and the glyph count used by PopulatePickups. Example: one
    /// GlyphMagnet_Extra and no GlyphMagnet_Defend gives 6 glyphs; one of each gives 5.
    /// </summary>
    public virtual void SetGlyphs()
    {
        // Nine base glyph types; unlocked types are appended after them and can repeat ones
        // already present.
        this.glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(SummonGlyph), typeof(FirstStrikeGlyph), typeof(MightGlyph), typeof(PetrifyGlyph), typeof(WallBlastGlyph),typeof(KnockBackGlyph),typeof(RevealGlyph),typeof(SwapGlyph)};
        AddUnlockedGlyphs();
        this.glyphPriority = 0;
        this.glyphNumber = 5;

        foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
        {
            if (prep.GetType() == typeof(GlyphMagnet_Extra))
            {
                this.glyphNumber += 1;
            }
            if (prep.GetType() == typeof(GlyphMagnet_Defend))
            {
                this.glyphNumber -= 1;
            }
        }

    }
    /// <summary>
    /// Collects the type lists this builder spawns from; the lists are appended to, not replaced.
    /// </summary>
    public virtual void Build(GridManager gridManager, bool _isRoot)
    {
        // fill the enemyTypeList with all the available monster types
        this.enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
        // A subclass that already filled bossTypeList keeps its own bosses; otherwise one boss
        // type from the run's list is drawn.
        if (this.bossTypeList.Count == 0)
        {
            int bossChoice = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice);
            this.bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossChoice]);
        }

        this.godTypeList.AddRange(InfoCarrier.GetInfoCarrier().GodTypes);

        // Secret regions are only offered when the floor has normal regions; GlobalSecretRegion01
        // also needs secrets enabled for the run.
        if(this.regionPool.Count > 0)
        {
            this.secretRegionPool.Add(typeof(GlobalSecretRegion02));
            if (InfoCarrier.GetInfoCarrier().SecretsEnabled)
            {
                this.secretRegionPool.Add(typeof(GlobalSecretRegion01));
            }
        }
    }

    /// <summary>
    /// Generates this grid and everything on it, then links child dungeons. The order matters:
    /// distances need playerPos, enemies need distances, and the region picks must fill
    /// childDungeons before the stairs loop reads it.
    /// </summary>
    public virtual void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot)
    {
        this.isRoot = _isRoot;
        this.gridManager = _gridManager;
        GeneratorBase generator = _generator;
        // The grid size comes from the generator, so the generator has to be set up before this
        // call.
        this.myGrid = GridLevel.CreateNew(generator.xBlocks, generator.yBlocks, this.isRoot);
        myGrid.enemyDamageToughness = this.enemyDamageToughness;
        myGrid.enemyHealthToughness = this.enemyHealthToughness;
        gridManager.AddGridLevel(myGrid);
        // Generate returns the start cell it chose, or a cell whose x is below zero when it chose
        // none.
        this.playerPos = generator.Generate(myGrid);

        // Only the root floor becomes the grid manager's RootDungeon, moves the player in and
        // counts a puzzle try.
        if (_isRoot)
        {
            gridManager.RootDungeon = this;
            this.playerPos = PlacePlayer(this.playerPos);
            InfoCarrier.GetInfoCarrier().PuzzleTries++;
        }
        // Keeps asking for a random clear cell and regenerates the whole grid whenever none is
        // found, so the loop ends only when a start cell with x of 0 or more exists.
        while (this.playerPos.x < 0)
        {
            this.playerPos = myGrid.GetRandomClearGridPos(2, RandomType.PlayerPlacement);
            if (this.playerPos.x < 0)
            {
                this.playerPos = generator.Generate(myGrid);
            }
        }
        // Fills PlacementLevel for every reachable cell; PlaceEnemies below reads these values and
        // maxDistance.
        this.maxDistance = FindGridBlockDistances(this.playerPos);
        this.PlaceEnemies(enemyLowerBound, enemyUpperBound);

        // PopulatePickups clears itemList, so it runs before PlaceAltars adds its altar events to
        // the same list.
        if (this.isRoot)
        {
            this.PopulatePickups();
        }
        EventManager.AddEvent(new ItemGenerationEvent(this));
        PlaceAltars();
        EventManager.AddEvent(new ItemPlacementEvent(this));
        // Region and secret sub-dungeons are chosen only on the root floor; preparations may then
        // add or change child dungeons through SubdungeonGeneration.
        if(_isRoot)
        {
            this.PickRegionDungeon();
            this.PickSecretRegionDungeon();

            foreach (BuildingSlot _prep in InfoCarrier.GetInfoCarrier().Preparations)
            {
                _prep.SubdungeonGeneration(this);
            }
        }


        VisualiseGrid(_dungeonTileset);


        // childDungeon.myGrid is read right after the child's Build returns, so that call has to
        // leave the child's grid in place.
        foreach (DungeonBuilderBase childDungeon in this.childDungeons)
        {
            childDungeon.Build(this.gridManager, false);
            for (int i = 0; i < childDungeon.NumStairs; i++)
            {
                // Each stairs pair starts from the child's preset cells; an x of -1 on either end
                // means that end is chosen at random here.
                GridPos destinationSpawn = childDungeon.sourcePos;
                GridPos destinationPlayer = childDungeon.playerPos;
                // When the child has no player cell, each stairs gets its own random arrival cell,
                // so several stairs can land in different places.
                if (destinationPlayer.x == -1)
                {
                    destinationPlayer = childDungeon.myGrid.GetRandomClearGridPos(RandomType.StairPlacement);
                }
                // Marking the arrival cell occupied keeps later random picks in the child grid
                // from using it again.
                childDungeon.myGrid.SetOccupied(destinationPlayer);
                if (destinationSpawn.x == -1)
                {
                    // Draws ten random clear cells and takes the first one without the Flyable
                    // flag; if all ten are flyable, one more random clear cell is used whatever
                    // its flags.
                    List<GridPos> positions = new List<GridPos>();
                    for (int k = 0; k < 10; k++)
                    {
                        positions.Add(this.myGrid.GetRandomClearGridPos(RandomType.StairPlacement));
                    }
                    bool flyFlag = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if ((this.myGrid.GetGridFlags(positions[j]) & GridFlags.Flyable) == 0)
                        {
                            flyFlag = true;
                            destinationSpawn = positions[j];
                            break;
                        }
                    }
                    if (!flyFlag)
                        destinationSpawn = this.myGrid.GetRandomClearGridPos(RandomType.StairPlacement);
                }
                // The stairs event joins this grid's cell to the child grid's cell; IsSecret is
                // passed so a secret child's stairs can be treated differently.
                myGrid.SetOccupied(destinationSpawn);
                EventManager.AddEvent(new DungeonStairsSpawnEvent(myGrid, destinationSpawn, childDungeon.myGrid, destinationPlayer, childDungeon.IsSecret));
                // Uncovers the arrival cell and its neighbours in the child grid before the player
                // first goes there.
                RevealNineByNine(childDungeon.myGrid, destinationPlayer);
            }
        }
        // Children have been built into their own grids, so the current grid is set back to this
        // one last.
        gridManager.SetCurrentGrid(this.myGrid);
        EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player, false));
        if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            EventManager.AddHandler(new BasePuzzleHandler());
        }
        this.BeginMusic();
    }

    /// <summary>
    /// Music only starts for a root floor outside puzzle dungeons: an intro track followed by the
    /// loop when an intro exists, otherwise the loop alone.
    /// </summary>
    protected virtual void BeginMusic()
    {
        if (this.isRoot && !InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            // The constructor always adds one intro song, so this branch is taken unless a
            // subclass empties introSongList.
            if (this.introSongList.Count > 0)
            {
                EventManager.AddEvent(new MusicDestroyTracksEvent(2.0f));
                EventManager.AddEvent(new MusicLoadTracksEvent(this.introSongList));
                EventManager.AddEvent(new MusicStartTracksEvent(0f));
                EventManager.AddEvent(new MusicSlideVolumeEvent(0, 1.0f, 2.0f));
                EventManager.AddEvent(new MusicSwitchTracksAtEndEvent(this.normalSongList));
            }
            else
            {
                EventManager.AddEvent(new MusicDestroyTracksEvent(2.0f));
                EventManager.AddEvent(new MusicLoadTracksEvent(this.normalSongList));
                EventManager.AddEvent(new MusicStartTracksEvent(0f));
                EventManager.AddEvent(new MusicSlideVolumeEvent(0, 1.0f, 2.0f));
            }

        }
    }

    /// <summary>
    /// Adds at most one secret child dungeon reached through a wall cell opened up for it. Example:
    /// regions with Frequency 2 and 1 that both have set pieces fill oddsList with three entries,
    /// so the first is drawn two times in three.
    /// </summary>
    protected void PickSecretRegionDungeon()
    {
        if (this.secretRegionPool.Count <= 0)
            return;

        var regList = new List<RegionBase>();
        var oddsList = new List<Type>();

        // Each region type is created through its first public constructor with no arguments, so
        // every region type must have one.
        foreach (System.Type regionType in this.secretRegionPool)
        {
            ConstructorInfo[] constructorInfo = regionType.GetConstructors();
            RegionBase regTyp = (RegionBase)constructorInfo[0].Invoke(new object[] { });
            regList.Add(regTyp);
            foreach (QuestBase quest in InfoCarrier.GetInfoCarrier().QuestData)
            {
                // A quest adds its set piece only if it is active, not complete, has a set piece,
                // belongs to this region, and the chosen class is not ClassGoatMan.
                if (quest.Complete == false && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && quest.Active == true
                    && quest.SetPiece != null && quest.RegionType == regTyp.GetType())
                {
                    if (quest.Dungeon == null || quest.Dungeon != this.GetType())
                    {
                        regTyp.SubDungeonList.Add(quest.SetPiece);
                    }
                }
            }
            // Regions without set pieces get no entries in oddsList and so can never be drawn.
            if (regTyp.SubDungeonList.Count > 0)
            {
                for (int i = 0; i < regTyp.Frequency; i++)
                {
                    oddsList.Add(regTyp.GetType());
                }
            }
        }
        if (oddsList.Count <= 0)
        {
            return;
        }
        else
        {
            // The region draw and the set piece draw both use the SecretRegionSubDungeonChoice
            // random stream.
            int pickReg = Recipe.Range(0, oddsList.Count, RandomType.SecretRegionSubDungeonChoice);
            foreach (RegionBase region in regList)
            {
                if (region.GetType() == oddsList[pickReg])
                {
                    var pickRand = Recipe.Range(0, region.SubDungeonList.Count, RandomType.SecretRegionSubDungeonChoice);
                    var subDungeon = region.SubDungeonList[pickRand];

                    // The set piece type is turned into a builder; it has to be a
                    // DungeonBuilderBase subclass for this cast to work.
                    var subDungeonBuilder = (DungeonBuilderBase)InstanceBuilder.Build(subDungeon);

                    GridPos wallSrc = new GridPos();
                    // Looks for a cell enclosed by walls in this grid to act as the hidden
                    // entrance.
                    wallSrc = this.myGrid.GetWallSurroundedPos(RandomType.StairPlacement);
                    if (wallSrc.x > -1)
                    {
                        subDungeonBuilder.sourcePos = wallSrc;
                    }
                    // With no suitable wall cell the secret dungeon is dropped and nothing is
                    // added.
                    if (wallSrc.x <= -1)
                    {
                        return;
                    }
                    // The chosen wall cell is set to Passable so the player can reach the stairs
                    // placed there.
                    this.myGrid.SetGridFlags(wallSrc, (GridFlags.Passable));

                    subDungeonBuilder.isSecret = true;

                    // Inserted at the front, so its stairs are created before those of other
                    // children.
                    ChildDungeons.Insert(0, subDungeonBuilder);

                    return;
                }
            }
        }


    }

    /// <summary>
    /// Same weighted draw as PickSecretRegionDungeon, with these differences: the region's
    /// QuestList is filled too, no wall cell is opened, and the chosen builder is appended to the
    /// end of ChildDungeons.
    /// </summary>
    protected void PickRegionDungeon()
    {

        if (this.regionPool.Count <= 0)
            return;


        var regList = new List<RegionBase>();
        var oddsList = new List<Type>();

        foreach (System.Type regionType in this.regionPool)
        {       
            ConstructorInfo[] constructorInfo = regionType.GetConstructors();
            RegionBase regTyp = (RegionBase)constructorInfo[0].Invoke(new object[] { });
            regList.Add(regTyp);
            foreach (QuestBase quest in InfoCarrier.GetInfoCarrier().QuestData)
            {
                if (quest.Complete == false && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && quest.Active == true 
                    && quest.SetPiece!=null && quest.RegionType == regTyp.GetType())
                {
                    if (quest.Dungeon == null || quest.Dungeon != this.GetType())
                    {
                        regTyp.SubDungeonList.Add(quest.SetPiece);
                        // QuestList is kept index-aligned with SubDungeonList for the region.
                        regTyp.QuestList.Add(quest);
                    }
                }
            }
            if(regTyp.SubDungeonList.Count>0)
            {
                for (int i = 0; i < regTyp.Frequency; i++)
                {
                    oddsList.Add(regTyp.GetType());
                }
            }

        }
        if(oddsList.Count <= 0)
        {
            return;

        }
        else
        {
            // The draw uses the RegionSubDungeonChoice stream, separate from the secret region
            // stream.
            int pickReg = Recipe.Range(0, oddsList.Count, RandomType.RegionSubDungeonChoice);
            foreach (RegionBase region in regList)
            {
                if(region.GetType() == oddsList[pickReg])
                {
                    int pickRand = Recipe.Range(0, region.SubDungeonList.Count, RandomType.RegionSubDungeonChoice);
                    Type subDungeon = region.SubDungeonList[pickRand];

                    DungeonBuilderBase subDungeonBuilder = (DungeonBuilderBase)InstanceBuilder.Build(subDungeon);

                    GridPos src = new GridPos();
                    if (src.x > -1)
                    {
                        subDungeonBuilder.sourcePos = src;
                    }                  

                    // The picked sub-dungeon becomes a child that gets stairs in BuildLevel; the
                    // method returns after one pick, so at most one region dungeon is added per
                    // call.
                    this.ChildDungeons.Add(subDungeonBuilder);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Uncovers _pos and its eight neighbours, skipping any cell outside the grid at an edge or
    /// corner.
    /// </summary>
    protected void RevealNineByNine(GridLevel _grid, GridPos _pos)
    {
        for (int i = _pos.x - 1; i <= _pos.x + 1; i++)
        {
            for (int j = _pos.y - 1; j <= _pos.y + 1; j++)
            {
                if(_grid.InBounds(new GridPos(i,j)))
                    _grid.RevealGrid(i, j);
            }
        }
    }

    /// <summary>
    /// Uncovers every cell of this builder's own grid.
    /// </summary>
    protected void RevealGrid()
    {
        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                myGrid.RevealGrid(i, j);
            }
        }
    }

    /// <summary>
    /// Places one altar per god on the root floor. Example: 5 gods and one Church_Conjunction
    /// preparation give 1 + 1 + 1 = 3 altars, limited to at most the number of gods.
    /// </summary>
    protected virtual void PlaceAltars()
    {
        if (this.isRoot && this.godTypeList.Count >= 1)
        {
            int godsToPlace = 1;
            if (this.godTypeList.Count > 3)
            {
                godsToPlace++;
            }
            if (this.godTypeList.Count > 7)
            {
                godsToPlace++;
            }
            foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (prep.GetType() == typeof(Church_Conjunction))
                {
                    godsToPlace++;
                }
            }
            List<GridPos> closedList = new List<GridPos>();
            List<Type> subList = new List<Type>();
            subList.AddRange(godTypeList);

            // The cap keeps the loop from drawing more gods than subList holds.
            for (int i = 0; i < Mathf.Min(godsToPlace, godTypeList.Count); i++)
            {
                // choose a position for the altar
                GridPos altarPos = new GridPos();
                bool validHit = false;
                // Random cells are rejected while they lie within 3 cells on both axes of an
                // earlier altar or of the player, so each altar is at least 4 cells away on one
                // axis.
                while (!validHit)
                {
                    altarPos = myGrid.GetRandomClearGridPos(RandomType.AltarPlacement);
                    validHit = true;
                    foreach (GridPos pos in closedList)
                    {
                        if (Mathf.Abs(altarPos.x - pos.x) < 4 && Mathf.Abs(altarPos.y - pos.y) < 4)
                        {
                            validHit = false;
                        }
                    }
                    if (Mathf.Abs(altarPos.x - playerPos.x) < 4 && Mathf.Abs(altarPos.y - playerPos.y) < 4)
                    {
                        validHit = false;
                    }
                }
                closedList.Add(altarPos);

                // choose a god to put in the altar
                int index = Recipe.Range(0, subList.Count, RandomType.AltarChoice);
                // The chosen god is removed from subList, so no god gets two altars; the
                // single-type Chooser passes it to the spawn event.
                List<Type> tempList = new List<Type>();
                tempList.Add(subList[index]);

                subList.RemoveAt(index);

                // add a spawn event for the altar
                AddItemEvent(typeof(AltarSpawnEvent), new object[] { new Chooser((tempList.ToArray()), false, RandomType.AltarChoice) }, altarPos);
            }
        }
    }

    /// <summary>
    /// Daily dungeons add the fixed daily glyph list; other runs add the glyphs of every kingdom
    /// building.
    /// </summary>
    protected void AddUnlockedGlyphs()
    {
        if (InfoCarrier.GetInfoCarrier().DailyDungeon)
        {
            glyphPool.AddRange(DailyRunHandler.dailyExtraGlyphTypes);
        }
        else
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                glyphPool.AddRange(building.GlyphTypes);
            }
        }
    }

    /// <summary>
    /// Splits potions out of the shop item types, then, on the root floor, sets up the shop item
    /// chooser and queues the shop and potion shop spawn events.
    /// </summary>
    public virtual void PlaceShops()
    {
        if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0)
        {
            // Any of the nine potion types found among the shop items is copied into
            // PotionItemTypes and then removed from ShopItemTypes, so regular shops never sell
            // potions.
            foreach (Type _item in InfoCarrier.GetInfoCarrier().ShopItemTypes)
            {
                if(_item == typeof(HealthPotionItem) || _item == typeof(ManaPotionItem) ||
                    _item == typeof(AntidotePotionItem) || _item == typeof(ManaFortitudePotionItem) ||
                    _item == typeof(ReflexPotionItem) || _item == typeof(StrengthPotionItem) ||
                    _item == typeof(CrushingPotionItem) || _item == typeof(DodgePotionItem) ||
                    _item == typeof(DamageToManaPotionItem))

                {
                    InfoCarrier.GetInfoCarrier().PotionItemTypes.Add(_item);
                }
            }
        }
        if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0)
        {
            foreach (Type _pot in InfoCarrier.GetInfoCarrier().PotionItemTypes)
            {
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_pot);
            }
        }

        // After WitchQuest01 is done, two or fewer potion types make this queue a stat record
        // naming the dungeon, the quests and whether the apothecary preparation was taken.
        if(GameManager.questManager.CompleteQuests.Contains(typeof(WitchQuest01)))
        {
            if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count <= 2)
            {
                string text = "Potions:" + InfoCarrier.GetInfoCarrier().PotionItemTypes.Count + " | Dungeon:" + this.GetType().ToString() + " | Active Quests:";
                foreach (QuestBase quest in InfoCarrier.GetInfoCarrier().QuestData)
                {
                    text = text + quest.Name + ",";
                }

                text = text + " | Apothecary_Prep:";

                bool isBuilding = false;
                foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
                {
                    if (prep.GetType() == typeof(Bazaar_Apothecary))
                    {
                        isBuilding = true;
                    }
                }
                text = text + isBuilding.ToString();

                EventManager.AddEvent(new SaveStatEvent("Potions are low",text, InfoCarrier.GetInfoCarrier().RunGuid));
            }

        }

        // Shops are only set up on the root floor; elsewhere shopItemChooser stays unset.
        if (isRoot)
        {
            shopItemChooser = new Chooser(RandomType.ShopItemChoice);

            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0)
            {
                //if in player inventory
                List<Type> inventoryList = new List<Type>();
                // Items the player brought in through locker or backpack slots and still carries
                // are taken out of the shop pool, so the shop does not sell them again.
                foreach (BuildingSlot _slot in InfoCarrier.GetInfoCarrier().Preparations)
                {
                    if (_slot.GetType() == typeof(LockerSlot) || _slot.GetType() == typeof(BackpackSlot))
                    {
                        if (_slot.Item != null)
                        {
                            inventoryList.Add(_slot.Item.GetType());
                        }
                    }
                }
                foreach (InventoryItem _item in GameManager.player.Inventory.GetAllItems())
                {
                    if(inventoryList.Contains(_item.GetType()))
                    {
                        if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(_item.GetType()))
                        {
                            InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_item.GetType());
                        }
                    }
                }


                Type[] shopItemArray = InfoCarrier.GetInfoCarrier().ShopItemTypes.ToArray();
                this.shopItemChooser = new ProbabilityChooser(shopItemArray, false, RandomType.ShopItemChoice);

                
            }

            // The shop count is capped by the number of item types left. Example: a ShopCount of 4
            // with 3 types left gives 3 shops; with no types left it gives 0 and no shop events
            // are added.
            int itemShopCount = InfoCarrier.GetInfoCarrier().ShopCount;
            if (itemShopCount > InfoCarrier.GetInfoCarrier().ShopItemTypes.Count)
            {
                itemShopCount = InfoCarrier.GetInfoCarrier().ShopItemTypes.Count;
            }
            AddMultipleItemEvents(itemShopCount, typeof(ShopSpawnEvent), new object[] { shopItemChooser });

            // One potion shop by default, plus one per Bazaar_Apothecary preparation, plus one
            // more for each of those when there are at least 3 potion types.
            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0 && InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0)
            {
                AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });

                foreach (BuildingSlot _slot in InfoCarrier.GetInfoCarrier().Preparations)
                {
                    if (_slot.GetType() == typeof(Bazaar_Apothecary))
                    {
                        AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
                        if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count >= 3)
                        {
                            AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Breadth-first walk from _startPos that writes each reachable cell's step count into
    /// PlacementLevel. Moves to all eight neighbours through Passable cells count as one step. Only
    /// cells whose PlacementLevel is -1 are filled, so those values have to be reset before the
    /// call.
    /// </summary>
    public virtual int FindGridBlockDistances(GridPos _startPos)
    {
        int level = 0;
        bool processing = true;
        myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = level;


        // Stairs events that are still unprocessed let the distances cross into linked grids:
        // reaching one end of a stairs also sets the other end's level.
        var events = EventManager.GetUnprocessedEventsByType<DungeonStairsSpawnEvent>();
        // Each pass expands every cell at the current level; the loop stops after the first pass
        // that reaches no new cell.
        while (processing)
        {
            processing = false;
            for (int i = 0; i < myGrid.xBlocks; i++)
            {
                for (int j = 0; j < myGrid.yBlocks; j++)
                {
                    if (myGrid.terrain[i, j].PlacementLevel == level)
                    {
                        // The 3x3 scan includes diagonals; the centre cell is skipped by the -1
                        // check because it already has a level.
                        for (int k = i - 1; k < i + 2; k++)
                        {
                            for (int l = j - 1; l < j + 2; l++)
                            {
                                if (k > -1 && k < myGrid.xBlocks && l > -1 && l < myGrid.yBlocks && (myGrid.GetGridFlags(new GridPos(k, l)) & GridFlags.Passable) > 0 && myGrid.terrain[k, l].PlacementLevel == -1)
                                {
                                    myGrid.terrain[k, l].PlacementLevel = level + 1;
                                    processing = true;
                                    foreach (GameEvent _gameEvent in events)
                                    {
                                        DungeonStairsSpawnEvent _dungeonEvent = (_gameEvent as DungeonStairsSpawnEvent);
                                        if (_dungeonEvent != null)
                                        {
                                            // Only the first matching stairs event is applied for
                                            // a given cell, because of the break.
                                            if (_dungeonEvent.parentLevel == myGrid && _dungeonEvent.gridX == k && _dungeonEvent.gridY == l)
                                            {
                                                _dungeonEvent.destinationGrid.terrain[_dungeonEvent.destinationPosition.x, _dungeonEvent.destinationPosition.y].PlacementLevel = level + 1;
                                                break;
                                            }
                                            if (_dungeonEvent.destinationGrid == myGrid && _dungeonEvent.destinationPosition.x == k && _dungeonEvent.destinationPosition.y == l)
                                            {
                                                _dungeonEvent.parentLevel.terrain[_dungeonEvent.gridX, _dungeonEvent.gridY].PlacementLevel = level + 1;
                                                break;
                                            }
                                        }
                                    }

                                }
                            }

                        }

                    }
                }

            }
            level = level + 1;
        }
        // Returns one more than the deepest level reached. Example: a start cell with no passable
        // neighbours finishes its first pass with level 1 and returns 1.
        return level;
    }

    /// <summary>
    /// Moves the player into the root grid at _playerPos, or at a random clear cell when its x is
    /// -1, and returns the cell that was used.
    /// </summary>
    private GridPos PlacePlayer(GridPos _playerPos)
    {
        //player should still be able to speak while pausing sounds.
        var originalEffectsVolume = InfoCarrier.GetInfoCarrier().EffectsVolumeMaster; //temporarily mute the volume
        InfoCarrier.GetInfoCarrier().EffectsVolumeMaster = 0;

        GridPos position = _playerPos;

        // GetRandomClearGridPos is called here with the same arguments BuildLevel uses for its
        // fallback player cell.
        if (position.x == -1) 
        {
            position = myGrid.GetRandomClearGridPos(2, RandomType.PlayerPlacement);

            //MAKES ANYTHING AROUND SPAWN PASSABLE IN ORDER FOR INCENSE TO BE REMOVED 
            for (int x = position.x - 1; x <= position.x+1; x++)
            {
                for (int y = position.y - 1; y <= position.y + 1; y++)
                { 
                    if (x >=0 && x < myGrid.xBlocks && y >= 0 && y < myGrid.yBlocks)
                    {
                        GridPos pos = new GridPos(x, y);
                        myGrid.SetGridFlags(pos,GridFlags.Passable);
                    }
                }
            }

        }
        // A gold allowance from the run is paid out as soon as the player enters.
        if (InfoCarrier.GetInfoCarrier().GoldAllowance > 0)
        {
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, InfoCarrier.GetInfoCarrier().GoldAllowance));
        }
        EventManager.AddEvent(new MoveEvent(position.x, position.y, false));
        // Queues a talk check on each in-bounds cell around the player, at the end of the queue.
        for (int i = -1; i < 2; i++)
        {
            for (int j = -1; j < 2; j++)
            {
                if (myGrid.InBounds(position.x + i, position.y + j))
                    EventManager.AddEventAtEndOfQueue(new EnemyCheckTalkEvent(myGrid, position.x + i, position.y + j));
            }
        }
        // The player's cell is marked occupied so enemy and pickup placement skips it.
        myGrid.SetGridFlags(position, (myGrid.GetGridFlags(position) | GridFlags.Occupied));

        EventManager.AddEventAtEndOfQueue(new EffectsVolumeSetEvent(originalEffectsVolume)); //restore effects volume

        return position;
        
    }

    /// <summary>
    /// Drops twelve specific enemy types from enemyTypeList when the run's enemy list does not
    /// contain them; Remove takes out only one entry per type.
    /// </summary>
    protected void TrimEnemiesSelectively()
    {
        foreach (Type _enemyType in new List<Type>() { typeof(MeatMan), typeof(Zombie), typeof(Goblin), typeof(Warlock), typeof(Wraith), typeof(GooBlob), typeof(Serpent), typeof(DragonSpawn), typeof(Gorgon), typeof(Bandit), typeof(Goat), typeof(Golem) })
        {
            if (!InfoCarrier.GetInfoCarrier().EnemyTypes.Contains(_enemyType))
            {
                if (enemyTypeList.Contains(_enemyType))
                {
                    enemyTypeList.Remove(_enemyType);
                }
            }
        }
    }



    /// <summary>
    /// Spawns regular enemies level by level in distance bands away from the player, then the
    /// bosses. Nothing spawns, bosses included, when enemyTypeList is empty.
    /// </summary>
    public virtual void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        int enemyIndex;
        GridPos position;
        int totalEnemies = 0;
        if (enemyTypeList.Count > 0)
        {
            // Levels run from 1 up to bossLevel - 1, so the default bossLevel of 10 gives nine
            // enemy levels.
            for (int level = 1; level < bossLevel; level++)
            {
                if (chokePerLevel)
                {
                    totalEnemies = 0;
                }
                // Works out to floor(_placeWeight * maxDistance / bossLevel * (level - 1)) + 1.
                // Example: weight 0.5, maxDistance 40, bossLevel 10 gives a step of 2, so level 1
                // needs 1 and level 3 needs 5.
                int minDistance = Mathf.FloorToInt(_placeWeight * ((float)maxDistance / bossLevel) * level - _placeWeight * ((float)maxDistance / bossLevel)) + 1;
                // Integer division lowers the count every three levels. With bossLevel 10 the
                // counts are 10, 5, 4, 4, 4, 3, 3, 3, 2, for 38 enemies in all.
                int numberPerLevel = 5 - Mathf.FloorToInt((level / 3));
                float _ub = _upperBound;
                if (level == 1)
                {
                    numberPerLevel = numberPerLevel + 5;
                }
                for (int i = 0; i < numberPerLevel; i++)
                {
                    enemyIndex = Recipe.Range(0, enemyTypeList.Count, RandomType.EnemyChoice);


                    position = myGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
                    // Rejects cells outside the band: below minDistance (not checked on level 1),
                    // or beyond minDistance + maxDistance * _ub. Example: level 3 with maxDistance
                    // 40 and _ub 1 accepts distances from 5 to 45.
                    while ((myGrid.terrain[position.x, position.y].PlacementLevel < minDistance && level > 1) || myGrid.terrain[position.x, position.y].PlacementLevel > minDistance + (maxDistance * _ub))
                    {
                        position = myGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
                    }
                    // Only the first five levels try to put enemies in choke points, and only
                    // while the choke count stays below chokeEnemies.
                    if (totalEnemies < chokeEnemies && level <= 5)
                    {
                        // Up to 50 random cells in the same band are tested; the first one
                        // accepted replaces the position chosen above, and if none passes, that
                        // position is kept.
                        for (int k = 0; k < 50; k++)
                        {
                            GridPos testPosition = myGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
                            while ((myGrid.terrain[testPosition.x, testPosition.y].PlacementLevel < minDistance && level > 1) || myGrid.terrain[testPosition.x, testPosition.y].PlacementLevel > minDistance + (maxDistance * _ub))
                            {
                                testPosition = myGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
                            }
                            // First test: the cell counts as a corridor when both sides on one
                            // axis are not clear and both cells on the other axis are passable.
                            bool chokePoint = false;
                            bool cornerPoint = true;

                            
                            //to be a jam, either:
                            //  there should be passable floor inline N/S OR E/W
                            //  AND no passable floor perpendicular   
                            if(
                                (
                                     (
                                        !myGrid.IsClear(testPosition.x - 1, testPosition.y) &&
                                        !myGrid.IsClear(testPosition.x + 1, testPosition.y)
                                     ) &&
                                        (
                                        myGrid.IsPassable(testPosition.x, testPosition.y - 1) &&
                                        myGrid.IsPassable(testPosition.x, testPosition.y + 1)
                                        )
                                )
                                ||
                                (
                                    (
                                        !myGrid.IsClear(testPosition.x, testPosition.y - 1) &&
                                        !myGrid.IsClear(testPosition.x, testPosition.y + 1)
                                    ) &&
                                        (
                                        myGrid.IsPassable(testPosition.x + 1, testPosition.y) &&
                                        myGrid.IsPassable(testPosition.x - 1, testPosition.y)
                                        )
                                )
                               )
                                {
                                chokePoint = true;
                            }
                            // Second test: the cell counts as an inside corner when two adjacent
                            // orthogonal neighbours are not clear and the diagonal cell between
                            // them is clear.
                            if (((!myGrid.IsClear(testPosition.x - 1, testPosition.y)) && (!myGrid.IsClear(testPosition.x, testPosition.y - 1))  && myGrid.IsClear(testPosition.x - 1, testPosition.y - 1)) ||
                                ((!myGrid.IsClear(testPosition.x + 1, testPosition.y)) && (!myGrid.IsClear(testPosition.x, testPosition.y - 1)) && myGrid.IsClear(testPosition.x + 1, testPosition.y - 1)) ||
                                ((!myGrid.IsClear(testPosition.x + 1, testPosition.y)) && (!myGrid.IsClear(testPosition.x, testPosition.y + 1)) && myGrid.IsClear(testPosition.x + 1, testPosition.y + 1)) ||
                                ((!myGrid.IsClear(testPosition.x - 1, testPosition.y)) && (!myGrid.IsClear(testPosition.x, testPosition.y + 1)) && myGrid.IsClear(testPosition.x-1, testPosition.y+1)))
                            { 
                                chokePoint = true;

                            }
                            // A candidate is rejected when an orthogonal neighbour is passable but
                            // not clear while the two cells across from that direction are neither
                            // clear nor passable.
                            if (chokePoint)
                            {
                                for (int x = -1; x < 2; x++)
                                {
                                    for (int y = -1; y < 2; y++)
                                    {
                                        if (x == 0 || y == 0)
                                        {
                                            if (!myGrid.IsClear(testPosition.x + x, testPosition.y + y) && myGrid.IsPassable(testPosition.x + x, testPosition.y + y) && !myGrid.IsClear(testPosition.x + y, testPosition.y + x) && !myGrid.IsPassable(testPosition.x + y, testPosition.y + x) && !myGrid.IsClear(testPosition.x - y, testPosition.y - x) && !myGrid.IsPassable(testPosition.x - y, testPosition.y - x))
                                            {
                                                cornerPoint = false;   // corner moves to that spot is bad 
                                                chokePoint = false;
                                            }
                                        }
                                    }
                                }
                            }
                            // cornerPoint only turns false together with chokePoint, so any
                            // candidate still marked as a choke point is taken and the search
                            // stops.
                            if (chokePoint)
                            {
                                position = testPosition;
                                if (cornerPoint)
                                {
                                    break;
                                }
                            }
                        }
                    }


                    // The choke count grows for every enemy, whether or not it was placed in a
                    // choke point.
                    totalEnemies++;

                    myGrid.SetGridFlags(position, (myGrid.GetGridFlags(position) | GridFlags.Occupied));
                    InventoryItem carriedItem = null;
                    EventManager.AddEvent(new EnemySpawnEvent(enemyTypeList[enemyIndex], level, myGrid, position, carriedItem));
                }
            }

            // Each boss uses the band for level bossLevel - 3 and also needs a distance of at
            // least 2. Example: weight 0.5, maxDistance 40, bossLevel 10 gives floor(14 - 2) + 1 =
            // 13, so distances from 13 to 53 are accepted.
            foreach (Type boss in bossTypeList)
            {
                int minDistance = Mathf.FloorToInt(_placeWeight * ((float)maxDistance / bossLevel) * (bossLevel - 3) - _placeWeight * ((float)maxDistance / bossLevel)) + 1;
                position = myGrid.GetRandomClearGridPos(RandomType.BossPlacement);
                while (myGrid.terrain[position.x, position.y].PlacementLevel < minDistance || myGrid.terrain[position.x, position.y].PlacementLevel > minDistance + (maxDistance * _upperBound) || myGrid.terrain[position.x, position.y].PlacementLevel < 2)
                {
                    position = myGrid.GetRandomClearGridPos(RandomType.BossPlacement);
                }
                myGrid.SetOccupied(position);
                EventManager.AddEvent(new EnemySpawnEvent(boss, bossLevel, myGrid, position, null));
            }
        }
    }

    /// <summary>
    /// Convenience overload that passes a fresh GridPos as the pickup position.
    /// </summary>
    public void AddItemEvent(Type _event, params object[] _args)
    {
        AddItemEvent(_event, _args, new GridPos());
    }

    /// <summary>
    /// Builds a pickup event through reflection and stores it in itemList. The constructor
    /// arguments are a GridLevel, left null until FinalisePickups sets parentLevel, then the
    /// position, then _args.
    /// </summary>
    public void AddItemEvent(Type _event, object[] _args, GridPos _gridPos)
    {
        if (_args == null)
        {
            _args = new object[] { };
        }
        // A null _args is treated as no extra arguments, so a null array is never indexed.
        object[] args = new object[_args.Length + 2];
        args[0] = null;
        args[1] = _gridPos;
        for (int i = 0; i < _args.Length; i++)
        {
            args[i + 2] = _args[i];
        }
        Type[] types = new Type[args.Length];
        types[0] = typeof(GridLevel);
        types[1] = typeof(GridPos);
        bool add = true;
        // A Chooser argument is replaced by the value it picks, so the constructor receives the
        // chosen value. An empty chooser stops the event from being added, and every later
        // argument is skipped as well.
        for (int i = 2; i < args.Length; i++)
        {
            if (args[i].GetType() == typeof(Chooser))
            {
                if (((Chooser)args[i]).Count <= 0)
                {
                    add = false;
                }
                args[i] = ((Chooser)args[i]).MakeChoice();
            }
            // ProbabilityChooser needs its own check because the exact-type comparison above does
            // not match it.
            if (args[i].GetType() == typeof(ProbabilityChooser))
            {
                if (((ProbabilityChooser)args[i]).Count <= 0)
                {
                    add = false;
                }
                args[i] = ((ProbabilityChooser)args[i]).MakeChoice();
            }
            if (add)
            {
                types[i] = args[i].GetType();
            }
        }
        // The constructor is looked up by the exact runtime types of the arguments, so the event
        // type needs a constructor with exactly those parameter types.
        if (add)
        {
            ConstructorInfo constructorInfo = _event.GetConstructor(types);
            SpawnPickupEventBase newEvent = (SpawnPickupEventBase)constructorInfo.Invoke(args);
            this.itemList.Add(newEvent);
        }
    }

    /// <summary>
    /// Calls AddItemEvent _count times with the same _args, so a chooser in them makes a new pick
    /// on every call; a count of zero or less adds nothing.
    /// </summary>
    public void AddMultipleItemEvents(int _count, Type _event, object[] _args)
    {
        if (_count <= 0)
            return;

        for (int i = 0; i < _count; i++)
        {
            AddItemEvent(_event, _args, new GridPos());
        }
    }
    /// <summary>
    /// Removes every event of exactly this type; walking backwards keeps the remaining indices
    /// valid while items are removed.
    /// </summary>
    public void RemoveItemEventType(Type _event)
    {
        for (int i = itemList.Count - 1; i >= 0; i--)
        {
            if (itemList[i].GetType() == _event)
            {
                itemList.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// Removes only the last event of exactly this type, if there is one.
    /// </summary>
    public void RemoveItemEvent( Type _event )
    {
        for( int i = itemList.Count -1; i>= 0; i-- )
        {
            if( itemList[i].GetType() == _event )
            {
                itemList.RemoveAt( i );
                break;
            }
        }            
    }

    /// <summary>
    /// Wraps one type in a Chooser so AddItemEvent always resolves it to that type.
    /// </summary>
    public Chooser MakeTypeChooser(Type _obj)
    {
        return new Chooser(new Type[1] { _obj }, true, RandomType.Random);
    }

    /// <summary>
    /// Replaces itemList with the standard set: 3 attack, 3 health and 3 mana pickups, 10 gold
    /// pickups worth 1 to 3, and 3 each of health and mana potions, 25 events in all, followed by
    /// the glyphs.
    /// </summary>
    public virtual void PopulatePickups()
    {
        this.itemList.Clear();
        this.AddMultipleItemEvents(3, typeof(AttackSpawnEvent), null);
        this.AddMultipleItemEvents(3, typeof(HealthSpawnEvent), null);
        this.AddMultipleItemEvents(3, typeof(ManaSpawnEvent), null);
        // Each of the ten gold events draws its own amount from the values 1, 2 and 3.
        this.AddMultipleItemEvents(10, typeof(GoldSpawnEvent), new object[] { new Chooser(new object[] { 1, 2, 3 }, true, RandomType.GoldPickupAmount) });
        this.AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[] { this.MakeTypeChooser(typeof(HealthPotionItem)) });
        this.AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[] { this.MakeTypeChooser(typeof(ManaPotionItem)) });

        if (this.isRoot)
        {
            // Glyph priority : 1 = choose within nine options
            //                  2 = choose within three options
            //                  3 = choose within one option
            SetGlyphs();

            //remove glyphs this class already has
            if (GameManager.player.Class.NonFloorGlyph != null)
            {
                // Every copy is removed, because unlocked glyph lists can add the same type more
                // than once.
                while (glyphPool.Contains(GameManager.player.Class.NonFloorGlyph))
                {
                    glyphPool.Remove(GameManager.player.Class.NonFloorGlyph);
                }
            }


            // Glyph weighting means fewer glyphs become available over the course of the game
            // (but changes nothing now with more than 9 glyphs)
            if (this.glyphPool.Count > 0)
            {
                glyphWeighting = true;
            }
        }
        // On non-root floors glyphNumber keeps whatever value it was given, so glyphs only appear
        // there if a subclass or caller sets it.
        if (this.glyphNumber > 0)
        {   
            this.glyphChooser = new Chooser(this.glyphPool.ToArray(), this.glyphPriority, false, RandomType.GlyphChoice);

            // A fireball glyph is guaranteed whenever one is in the pool. Example: with
            // glyphNumber 5 there is one fixed fireball and 4 chooser draws, with one fireball
            // entry removed from the chooser first.
            if (this.glyphChooser.ChoiceExists(typeof(FireballGlyph)))
            {
                this.AddMultipleItemEvents(1, typeof(ItemSpawnEvent), new object[] { this.MakeTypeChooser(typeof(FireballGlyph)) });
                this.glyphChooser.RemoveChoiceInstance(typeof(FireballGlyph));
                this.AddMultipleItemEvents(this.glyphNumber - 1, typeof(ItemSpawnEvent), new object[] { this.glyphChooser });
            }
            else
            {
                this.AddMultipleItemEvents(this.glyphNumber, typeof(ItemSpawnEvent), new object[] { this.glyphChooser });
            }
        }

    }

    /// <summary>
    /// Gives every staged pickup this grid and, where its gridX is -1, a random clear cell that is
    /// then marked occupied.
    /// </summary>
    protected virtual void FinalisePickups()
    {
        foreach( SpawnPickupEventBase _tempEvent in this.itemList )
        {
            _tempEvent.parentLevel = this.MyGrid;
            if (_tempEvent.gridX == -1)
            {
                GridPos position = this.MyGrid.GetRandomClearGridPos(RandomType.PickupPlacement);
                this.MyGrid.SetOccupied(position);
                _tempEvent.gridX = position.x;
                _tempEvent.gridY = position.y;
            }
        }
        // The root floor's exit goes on the player's start cell, and it is added after the loop so
        // it is never moved to a random cell.
        if (isRoot)
        {
            this.itemList.Add(new DungeonExitSpawnEvent(this.MyGrid, playerPos));
        }
        // Queued at the end so the occupied flags set during generation are cleared only after the
        // queued spawns.
        EventManager.AddEventAtEndOfQueue(new OccupyFlagRemovalEvent(this.myGrid));
    }

    /// <summary>
    /// Queues everything in itemList, so it should run after BuildLevel and PlaceShops; events
    /// added to itemList later are not queued by this call.
    /// </summary>
    public void PlacePickups()
    {
        this.FinalisePickups();
        
        foreach( SpawnPickupEventBase _tempEvent in this.itemList )
        {
            EventManager.AddEvent(_tempEvent);
        }

        // The spawn handler's trophy setting is changed only when this root floor turns trophy
        // drops off.
        if (isRoot && !trophyDrops)
        {
            ((EnemySpawnHandler)EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).trophyDrops = trophyDrops;
        }
        EventManager.AddEvent(new GenerateAurasEvent(this.MyGrid));
        EventManager.AddEvent(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, 0, true));
    }

    /// <summary>
    /// Applies the tileset's visuals to this builder's grid; BuildLevel calls it before any child
    /// grid is built.
    /// </summary>
    public void VisualiseGrid(Tileset _dungeonTileset)
    {
        _dungeonTileset.ApplyTo( this.myGrid );
    }
}
