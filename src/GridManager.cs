/*
 * Creates the dungeon for the scene and tracks its grid levels. Awake registers the tile-related
 * event handlers, draws a tiled backdrop, builds the root dungeon named by the InfoCarrier plus
 * set-piece dungeons for eligible quests, and queues the removal of the loading panel. GridLevel
 * objects are collected with AddGridLevel, and SetCurrentGrid brings one of them into position
 * while moving the rest aside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Controls generation of a tile grid including spawning tiles and
// endowing them with properties needed to be interacted with

public class GridManager : MonoBehaviour
{
    private GridLevel currentGrid;
    private List<GridLevel> gridStack;
    private DDGameObject dungeonBackdrop;
    private DungeonBuilderBase rootDungeon;

    public DungeonBuilderBase RootDungeon
    {
        get { return this.rootDungeon; }
        set { this.rootDungeon = value; }
    }

    public GridLevel CurrentGrid
    {
        get { return currentGrid; }
    }

    public List<GridLevel> GridStack
    {
        get { return gridStack; }
    }

    void Awake()
    {
        SetupHandlers();
        dungeonBackdrop = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Backdrop", 30, 30, 20, 20);
        dungeonBackdrop.Visible = true;
        dungeonBackdrop.transform.position = new Vector3(0, 0, 20);
        // The texture is tiled 20 times each way with a slight offset; a negative mip bias selects
        // sharper mip levels.
        dungeonBackdrop.Material.mainTexture.mipMapBias = -1.0f;
        dungeonBackdrop.Material.mainTextureScale = new Vector2(20f, 20f);
        dungeonBackdrop.Material.mainTextureOffset = new Vector2(0.02f, 0.02f);

        // Create Dungeon
        DungeonBuilderBase dungeon = (DungeonBuilderBase)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().Dungeon);
        GameManager.dungeon = dungeon;

        // Create possible set pieces
        gridStack = new List<GridLevel>();
        foreach (QuestBase quest in InfoCarrier.GetInfoCarrier().QuestData)
        {
            // A quest adds its set piece only if it is active and incomplete, has a SetPiece, and
            // the player's class is not ClassGoatMan. Its Dungeon must then match this dungeon, or
            // both its Dungeon and its RegionType must be null; a quest with no Dungeon but a
            // RegionType is skipped.
            if (quest.Complete == false && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && quest.Active == true && quest.SetPiece != null)
            {
                if (quest.Dungeon == null || quest.Dungeon == dungeon.GetType())
                {
                    if (quest.Dungeon == dungeon.GetType() || quest.RegionType == null)
                    {
                        DungeonBuilderBase setPiece = (DungeonBuilderBase)InstanceBuilder.Build(quest.SetPiece);
                        dungeon.ChildDungeons.Add(setPiece);
                    }
                }
            }
        }

        // gridStack already exists when Build receives this manager.
        dungeon.Build(this, true);

        // Queued at the end so it runs after the events already queued, including any queued
        // during the build.
        EventManager.AddEventAtEndOfQueue(new UIHideLoadingPanelEvent());
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetupHandlers()
    {
        EventManager.AddHandler(new ScoreHandler());
        EventManager.AddHandler(new TerrainChangeHandler());
        EventManager.AddHandler(new EnemySpawnHandler());
        EventManager.AddHandler(new EnemyDropHandler());
        EventManager.AddHandler(new BaseItemGenerationHandler());
        EventManager.AddHandler(new PickupHandler());
        EventManager.AddHandler(new EnchantmentHandler());
        EventManager.AddHandler(new BloodPickupHandler());
        EventManager.AddHandler(new DungeonExitHandler());
        EventManager.AddHandler(new DungeonStairsHandler());
        EventManager.AddHandler(new SignpostHandler());
        EventManager.AddHandler(new QuestTriggerHandler());
        EventManager.AddHandler(new GoldPickupHandler());
        EventManager.AddHandler(new AttackPickupHandler());
        EventManager.AddHandler(new HealthPickupHandler());
        EventManager.AddHandler(new ManaPickupHandler());
        EventManager.AddHandler(new ShopInteractionHandler());
        EventManager.AddHandler(new GlowPickupHandler());
        EventManager.AddHandler(new GodHandler());
        EventManager.AddHandler(new AuraHandler());
    }

    public void AddGridLevel(GridLevel myGrid)
    {
        gridStack.Add(myGrid);
    }

    /// <summary>
    /// Ignores grids that are not in the stack. Every grid moves to y = -21, then the chosen one is
    /// centred in a 20-block area: a 16-block-wide grid gets x = (20 - 16) / 2 = 2.
    /// </summary>
    public void SetCurrentGrid(GridLevel myGrid)
    {
        if (gridStack.Contains(myGrid))
        {
            foreach (GridLevel grid in gridStack)
            {
                grid.transform.position = new Vector3(0, -21, 0);
            }
            currentGrid = myGrid;
            currentGrid.transform.position = new Vector3(0 + ((20 - currentGrid.xBlocks) / 2), 0 + ((20 - currentGrid.yBlocks) / 2), 0);
        }
    }
}
