/*
 * Builds and caches the game's textured quads. A single shared instance registers every sprite
 * sheet under a numeric base key, then turns sprite numbers, atlas pixel rectangles or
 * caller-built meshes into SpriteBase objects instantiated from a prefab. A sprite number splits
 * into a sheet key (every bit above the low ten) and a position on that sheet (the low ten bits).
 * Textures are cached by lowercased path, and materials by path, hue shift and colour; a reverse
 * map from material to key lets the scene-specific unload calls find and free them. Composite
 * sprites (nine-slice borders, parchment panels and three-slice columns) are assembled from quads
 * or child sprites at 30 pixels per world unit.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// All caches are instance fields, so cached textures and materials are only shared among callers
/// that use the one instance returned by GetSpriteLoader.
/// </summary>
public class SpriteLoader {
    //this code is a singleton, access it like so:
    //   SpriteLoader loader = SpriteLoader.GetSpriteLoader();

    public static SpriteLoader loader;

    //hashtable to store the instantiated textures in
    public Dictionary<int, SpriteSheet> spriteSheets;
    protected Hashtable spriteList;

    // hashtable to store the instantiated materials in
    protected Dictionary<string, Dictionary<Color, Material>> materialColorList;
    /// <summary>
    /// Reverse of materialColorList, which maps key to colour to material: each material maps back
    /// to the key it was filed under. GetMaterialWithColor uses it to reach a material's colour
    /// variants, and the unload methods match its values against texture names.
    /// </summary>
    protected Dictionary<Material, string> materialPathList;

    // list of sprite planes
    protected List<SpriteBase> spritePool;

    //these are reference objects to cloe from rather than instantiating new sprites from scratch
    protected SpriteBase referenceSprite;
    /// <summary>
    /// Loaded once from prefabs/SpritePrefab by CreateNewSpriteBase, then used as the template for
    /// every Instantiate call.
    /// </summary>
    protected GameObject referenceSpriteGameObject;

    protected long numSprites;	// index for sequential identification

    /// <summary>
    /// When true, each texture newly loaded by GetTexture also starts LoadTextureFromDisk, which
    /// may overwrite its pixels with a PNG of the same path from the customTexture folder.
    /// </summary>
    protected bool useCustomTextures;
    /// <summary>
    /// Folder segment placed between customTexture and the texture path when LoadTextureFromDisk
    /// builds its file name.
    /// </summary>
    protected string customTextureFolder = string.Empty;

    /// <summary>
    /// World size conversion: 30 texture pixels make one world unit, so a 60-pixel-wide region
    /// becomes a sprite 2 units wide.
    /// </summary>
    protected const float PIXELS_IN_METERS = 30f;
    /// <summary>
    /// Reciprocal of the above, used where pixel counts are multiplied into units; for example, 26
    /// edge pixels × (1/30) ≈ 0.867 units.
    /// </summary>
    protected const float PIXELS_IN_METERS_INVERSE = 1f / 30f;

    //constructor - creates the Hashtable
    private SpriteLoader ()
    {
        // Creates the empty caches that GetTexture and GetMaterial fill and that the unload
        // methods drain.
        spriteList = new Hashtable();
        materialColorList = new Dictionary<string, Dictionary<Color, Material>>();
        materialPathList = new Dictionary<Material, string>();

        spriteSheets = new Dictionary<int, SpriteSheet>();

        // Each key is a SpriteNumberBase value. Lookups from a sprite number mask off its low ten
        // bits, so a sheet can only be reached that way if its key has those bits clear, i.e. is a
        // multiple of 1024. Dictionary.Add throws on a repeated key, so every value registered
        // here must be distinct.
        spriteSheets.Add((int)SpriteNumberBase.GLYPH_SHEET, new SpriteSheet("textures/GlyphSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.GLYPH_SELECTED, new SpriteSheet("textures/GlyphSheetSelected", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1, new SpriteSheet("textures/DungeonElementSheet1", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.HUMAN_CLASS_SHEET, new SpriteSheet("textures/HumanClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_SHEET1, new SpriteSheet("textures/EnemySheet1", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.EFFECT_SHEET, new SpriteSheet("textures/EffectSheet", 11, 11, 20, 20, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.LEVEL_SHEET, new SpriteSheet("textures/level/levelSheet", 4, 4, 16, 16, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_SHEET2, new SpriteSheet("textures/EnemySheet2", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ITEM_SHEET1, new SpriteSheet("textures/ItemSheet1", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        // Several entries, such as this one, GAME_UI_SHEET, MANDATE_IMAGE_SHEET and
        // MANDATE_INTERFACE_SHEET, name the same texture path with different arguments. Textures
        // and materials are cached by path, so such sheets can share one loaded image.
        spriteSheets.Add((int)SpriteNumberBase.GAME_INFO_SHEET, new SpriteSheet("textures/UI/panels/gameInfoPanels", 5, 4, 202, 36, new Vector4(1f, 1f, 0f, 0f), new Vector2(0f, 870f)));
        spriteSheets.Add((int)SpriteNumberBase.BLOOD_SPLATTER_SHEET, new SpriteSheet("textures/BloodSpatterSheet", 3, 3, 20, 20, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.TABS_SHEET, new SpriteSheet("textures/UI/tabs/tabSheet", 4, 6, 123, 35, new Vector4(1f, 1f, 0f, 0f), new Vector2(0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_TROPHY_SHEET1, new SpriteSheet("textures/EnemyTrophySheet1", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_TROPHY_SHEET2, new SpriteSheet("textures/EnemyTrophySheet2", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_SHEET, new SpriteSheet("textures/AltarSheet", 8, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.POTION_SHEET, new SpriteSheet("textures/PotionSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.GOD_PORTRAIT_SHEET, new SpriteSheet("textures/Portraits/Gods/GodPortraitSheet", 3, 3, 300, 150, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ITEM_SHEET2, new SpriteSheet("textures/ItemSheet2", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.MAP_SHEET, new SpriteSheet("textures/MapSheet2", 3, 3, 34, 34, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.RACE_SELECTOR_SHEET, new SpriteSheet("textures/RaceSelectorSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.FEMALE_RACE_SELECTOR_SHEET, new SpriteSheet("textures/FemaleRaceSelectorSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.KINGDOM_SELECTOR_SHEET, new SpriteSheet("textures/KingdomSelectorSheet", 3, 3, 32, 32, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.SYSTEM_ICONS_SHEET, new SpriteSheet("textures/SystemIconsSheet", 4, 4, 32, 32, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.ITEM_SHEET3, new SpriteSheet("textures/ItemSheet3", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.PAPER_BUTTONS_SHEET, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 238, 66, new Vector4(0f, 0f, 0f, 0f)));
        // Same texture path as PAPER_BUTTONS_SHEET, registered with its own arguments under a
        // separate key.
        spriteSheets.Add((int)SpriteNumberBase.PAPER_BUTTONS_SMALL_SHEET, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 119, 33, new Vector4(0f, 0f, 0f, 0f), new Vector2(0f, 528f)));
        spriteSheets.Add((int)SpriteNumberBase.GAME_UI_SHEET, new SpriteSheet("textures/UI/panels/gameInfoPanels", 4, 3, 208, 288, new Vector4(1f, 1f, 1f, 1f)));
        // The path ends in playerTagAtlas, one of the names UnloadGameSceneTextures matches.
        spriteSheets.Add((int)SpriteNumberBase.PLAYER_TAG_SHEET, new SpriteSheet("textures/UI/playerTagAtlas", 4, 4, 11, 38, new Vector4(1f, 1f, 0f, 0f), new Vector2(419f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.MANDATE_IMAGE_SHEET, new SpriteSheet("textures/UI/panels/gameInfoPanels", 3, 1, 41, 41, new Vector4(1f, 1f, 1f, 1f), new Vector2(840f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.TABS_SHEETSMALL, new SpriteSheet("textures/UI/tabs/tabSheet", 8, 3, 30, 35, new Vector4(1f, 1f, 0f, 0f), new Vector2(2f, 216f)));
        spriteSheets.Add((int)SpriteNumberBase.MANDATE_INTERFACE_SHEET, new SpriteSheet("textures/UI/panels/gameInfoPanels", 4, 3, 30, 22, new Vector4(1f, 1f, 0f, 0f), new Vector2(840f, 188f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_STONE_SHEET1, new SpriteSheet("textures/EnemyStoneSheet1", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_STONE_SHEET2, new SpriteSheet("textures/EnemyStoneSheet2", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.SPEECH_BUBBLE_SHEET, new SpriteSheet("textures/UI/panels/SpeechBubbleSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        // Same path and arguments as HUMAN_CLASS_SHEET, so two keys reach identical descriptions.
        // They are still two separate SpriteSheet objects, each stamped with its own SheetNumber
        // below.
        spriteSheets.Add((int)SpriteNumberBase.HUMAN_MALE_CLASS_SHEET, new SpriteSheet("textures/HumanClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.HUMAN_FEMALE_CLASS_SHEET, new SpriteSheet("textures/HumanFemClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ORC_MALE_CLASS_SHEET, new SpriteSheet("textures/OrcClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.DWARF_MALE_CLASS_SHEET, new SpriteSheet("textures/DwarfClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ELF_MALE_CLASS_SHEET, new SpriteSheet("textures/ElfClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_DOUBLE_SHEET, new SpriteSheet("textures/AltarDoubleSheet", 8, 4, 60, 60, new Vector4(2f, 2f, 2f, 2f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_TROPHY_DOUBLE_SHEET1, new SpriteSheet("textures/EnemyTrophyDoubleSheet1", 4, 4, 60, 60, new Vector4(2f, 2f, 2f, 2f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_TROPHY_DOUBLE_SHEET2, new SpriteSheet("textures/EnemyTrophyDoubleSheet2", 4, 4, 60, 60, new Vector4(2f, 2f, 2f, 2f)));
        // BPanelSheet01 backs this sheet and four more below (PAPER_ARTBOX_SHEET,
        // COMPACT_TAB_SHEET, PAPER_BUTTONS_SQUARE and EASY_DAILY_HAND_SHEET).
        // UnloadKingdomTextures matches that name, so it releases materials made from any of them.
        spriteSheets.Add((int)SpriteNumberBase.BPANEL_SHEET, new SpriteSheet("textures/UI/panels/BPanelSheet01", 3, 3, 42f, 42f, new Vector4(1f, 2f, 1f, 0f), new Vector2(195f, 616f)));
        spriteSheets.Add((int)SpriteNumberBase.ITEM_SHEET4, new SpriteSheet("textures/ItemSheet4", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.STATUS_EFFECT_3, new SpriteSheet("textures/NewStatusEffectSheet", 12, 12, 20f, 20f, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.ANIMATIONS_SHEET, new SpriteSheet("textures/Animations/globeSheet", 2, 2, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.TOAST_RIBBON_SHEET, new SpriteSheet("textures/UI/toasts/ToastRibbonsSheet", 1, 9, 550, 80, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_HEIGHT_32_SHEET, new SpriteSheet("textures/AltarSheet", 8, 1, 32, 32, new Vector4(), new Vector2(0f, 96f)));
        spriteSheets.Add((int)SpriteNumberBase.PAPER_ARTBOX_SHEET, new SpriteSheet("textures/UI/panels/BPanelSheet01", 1, 14, 200, 39, new Vector4(1f,1f,1f,1f), new Vector2(0f,0f)));
        spriteSheets.Add((int)SpriteNumberBase.NEW_GOD_BOON_SHEET, new SpriteSheet("textures/NewGodBoonSheet", 12, 12, 20f, 20f, new Vector4(0f, 0f, 0f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.COMPACT_TAB_SHEET, new SpriteSheet("textures/UI/panels/BPanelSheet01", 2, 11, 200, 80, new Vector4(1f,1f,0f,1f), new Vector2(619f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.CODEX_TAB_SHEET, new SpriteSheet("textures/CodexAtlas", 2, 11, 132, 65, new Vector4(2,2,1,1), new Vector2(753, 167)));
        spriteSheets.Add((int)SpriteNumberBase.CODEX_BORDER_SHEET, new SpriteSheet("textures/CodexAtlas", 3, 3, 143, 45, new Vector4(2, 2, 1, 1), new Vector2(0, 657)));
        spriteSheets.Add((int)SpriteNumberBase.CODEX_MODE_ICONS, new SpriteSheet("textures/CodexAtlas", 3, 4, 30, 30, new Vector4(2, 2, 1, 1), new Vector2(650, 217)));
        spriteSheets.Add((int)SpriteNumberBase.PAPER_BUTTONS_SQUARE, new SpriteSheet("textures/UI/panels/BPanelSheet01", 4, 8, 28f, 28f, new Vector4(1,1,1,1), new Vector2(407f,80f)));
        spriteSheets.Add((int)SpriteNumberBase.ELF_FEMALE_CLASS_SHEET, new SpriteSheet("textures/ElfFemClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.HALFLING_MALE_CLASS_SHEET, new SpriteSheet("textures/HalflingClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.GNOME_FEMALE_CLASS_SHEET, new SpriteSheet("textures/GnomeFemClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.GOBLIN_MALE_CLASS_SHEET, new SpriteSheet("textures/GoblinClassSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.CLASS_BADGE_SHEET, new SpriteSheet("textures/BadgeSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.CLASS_CHALLENGE_SHEET, new SpriteSheet("textures/ClassChallengeSheet", 4, 4, 30, 30, new Vector4(1f, 1f, 1f, 1f)));
        // Both ScoreAtlas sheets use a path ending in ScoreAtlas, which UnloadKingdomTextures and
        // UnloadScoreSceneTextures both match, so either call releases materials made from them.
        spriteSheets.Add((int)SpriteNumberBase.BATTLE_ALERT_SHEET, new SpriteSheet("textures/UI/panels/ScoreAtlas", 3, 4, 28, 40, new Vector4(1f,1f,2f,2f), new Vector2(725f, 105f)));
        spriteSheets.Add((int)SpriteNumberBase.GMAE_SCORE_ICON_SHEET, new SpriteSheet("textures/UI/panels/ScoreAtlas", 3, 2, 30, 30, new Vector4(1f,1f,0f,0f), new Vector2(549f, 198f)));
        spriteSheets.Add((int)SpriteNumberBase.GIB_SHEET, new SpriteSheet("textures/GibSheet", 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.STORY_TOKEN_SHEET, new SpriteSheet("textures/UI/toasts/StoryAtlas", 3, 2, 337f, 225f, new Vector4(0f, 0f, 1f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.EASY_DAILY_HAND_SHEET, new SpriteSheet("textures/UI/panels/BPanelSheet01", 2, 2, 52f, 45f, new Vector4(1f, 1f, 1f, 0f), new Vector2(195f, 748f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_PANEL_TEXT_SHEET, new SpriteSheet("textures/UI/panels/AltarPanelSheet", 4, 3, 180f, 150f, new Vector4(2f, 2f, 1f, 1f), new Vector2(201f, 1f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_PANEL_XBUTT_SHEET, new SpriteSheet("textures/UI/panels/AltarPanelSheet", 1, 4, 97f, 39f, new Vector4(1f, 1f, 1f, 1f), new Vector2(1f, 313f)));
        spriteSheets.Add((int)SpriteNumberBase.ALTAR_PANEL_MID_SHEET, new SpriteSheet("textures/UI/panels/AltarPanelSheet", 1, 3, 199f, 36f, new Vector4(1f, 1f, 1f, 1f), new Vector2(0f, 0f)));
        // The four LeaderboardAtlas sheets share one texture path whose ending
        // UnloadKingdomTextures matches.
        spriteSheets.Add((int)SpriteNumberBase.RECENT_LEADERBOARD_SHEET, new SpriteSheet("textures/UI/panels/LeaderboardAtlas", 5, 4, 44, 60, new Vector4(1f,1f,0f,0f), new Vector2(785f, 0f)));
        spriteSheets.Add((int)SpriteNumberBase.DAILY_PANEL_ASSET_SHEET, new SpriteSheet("textures/UI/panels/LeaderboardAtlas", 1, 4, 30, 30, new Vector4(1f,1f,2f,2f), new Vector2(752f, 103f)));
        spriteSheets.Add((int)SpriteNumberBase.TODAYS_LEADERBOARD_SHEET, new SpriteSheet("textures/UI/panels/LeaderboardAtlas", 8, 2, 30, 30, new Vector4(1f,1f,1f,1f), new Vector2(753f, 310f)));
        spriteSheets.Add((int)SpriteNumberBase.LEADERBOARD_ICON_SHEET, new SpriteSheet("textures/UI/panels/LeaderboardAtlas", 8, 1, 30, 30, new Vector4(1f,1f,2f,2f), new Vector2(752f, 276f)));
        // The path ends in GodBoonIconSheet, one of the names UnloadGameSceneTextures matches.
        spriteSheets.Add((int)SpriteNumberBase.GOD_BOON_ICON_SHEET, new SpriteSheet("textures/GodBoonIconSheet", 8, 8, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
        // The three EnemySelectedPanel sheets end in a name that UnloadGameSceneTextures matches.
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_SELECTED_PANEL_MID_SHEET, new SpriteSheet("textures/UI/panels/EnemySelectedPanel", 2, 2, 105f, 75f, new Vector4(1f, 1f, 0f, 0f), new Vector2(0f, 290f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_SELECTED_PANEL_SHEET, new SpriteSheet("textures/UI/panels/EnemySelectedPanel", 8, 2, 30f, 30f, new Vector4(1f, 1f, 1f, 1f), new Vector2(213f, 119f)));
        spriteSheets.Add((int)SpriteNumberBase.ENEMY_SELECTED_PANEL_SIMPLE_SHEET, new SpriteSheet("textures/UI/panels/EnemySelectedPanel", 3, 4, 49f, 37f, new Vector4(1f, 1f, 1f, 1f), new Vector2(213f, 183f)));

        // Stamps each sheet with the key it was registered under, so a SpriteSheet can report its
        // own base number. ChangeSpriteSheet does not do this for sheets added later.
        foreach (KeyValuePair<int, SpriteSheet> sheetItem in spriteSheets) {
            sheetItem.Value.SheetNumber = sheetItem.Key;
        }

    }

    // instance of this singleton object
    public static SpriteLoader GetSpriteLoader ()
    {
        // Created lazily on the first call. The public static field can also be read directly, but
        // it stays null until this method has run once.
        if (loader == null)
        {
            loader = new SpriteLoader ();
        }

        return loader;
    }

    /// <summary>
    /// Creates the empty pool. GrabSpriteFromPool and ReturnSpriteToPool read spritePool without
    /// creating it, so this must run before either of them.
    /// </summary>
    protected void CreateSpritePool()
    {
        spritePool = new List<SpriteBase>();
    }

    // get rid of unused textures but only for kingdom specific ones
    public void UnloadKingdomTextures()
	{
        // Suffixes are matched against each material's cache key: its path, plus "@h" and the hue
        // for shifted materials. A shifted material's key ends in the hue number, so only
        // unshifted materials can match these names.
        string[] unloadOnlyTheseTextures = new string[] { "HumanMO&Sel", "KingdomBase", "BuildingTexture_01_x1_norm",
            "BuildingTexture_01_x1_MO", "BuildingTexture_01_x1_selected", "Layout01", "layout01S", "layout01H", "Aprons01",
            "LeaderboardAtlas", "DailyPanelAssetSheet", "BPanelSheet01", "ScoreAtlas" };

        // Matches are collected first and removed afterwards, because removing from
        // materialPathList while foreach enumerates it would throw InvalidOperationException.
        List<KeyValuePair<Material, string>> matsToUnload = new List<KeyValuePair<Material, string>>();
        foreach (KeyValuePair<Material, string> mat in materialPathList)
        {
            for (int i = 0; i < unloadOnlyTheseTextures.Length; i++)
            {
                // EndsWith with a single string argument is case-sensitive, so each suffix must
                // use the same case as the path the material was requested with.
                if (mat.Value.EndsWith(unloadOnlyTheseTextures[i]))
                {
                    matsToUnload.Add(mat);
                }
            }
        }
        // UnloadTextures frees the textures and drops the materials from both maps, so later
        // GetMaterial calls for these paths build new materials.
        UnloadTextures(matsToUnload);
    }

    /// <summary>
    /// Same scan as UnloadKingdomTextures with the game scene's names. Any material whose key ends
    /// in Tileset or Tileset_m is also selected, whichever array entry is being checked.
    /// </summary>
    public void UnloadGameSceneTextures()
    {
        string[] unloadOnlyTheseTextures = new string[] { "GameInfoPanels", "EnemySelectedPanel", "playerTagAtlas", "TabSheet", "GodBoonIconSheet" };

        List<KeyValuePair<Material, string>> matsToUnload = new List<KeyValuePair<Material, string>>();
        foreach (KeyValuePair<Material, string> mat in materialPathList)
        {
            for (int i = 0; i < unloadOnlyTheseTextures.Length; i++)
            {
                if (mat.Value.EndsWith(unloadOnlyTheseTextures[i]) || mat.Value.EndsWith("Tileset") || mat.Value.EndsWith("Tileset_m"))
                {
                    matsToUnload.Add(mat);
                }
            }
        }
        UnloadTextures(matsToUnload);
    }

    /// <summary>
    /// Selects materials whose key ends in ScoreAtlas, Tileset or Tileset_m, using the same scan as
    /// the other unload methods.
    /// </summary>
    public void UnloadScoreSceneTextures()
    {
        string[] unloadOnlyTheseTextures = new string[] { "ScoreAtlas"};

        List<KeyValuePair<Material, string>> matsToUnload = new List<KeyValuePair<Material, string>>();
        foreach (KeyValuePair<Material, string> mat in materialPathList)
        {
            for (int i = 0; i < unloadOnlyTheseTextures.Length; i++)
            {
                if (mat.Value.EndsWith(unloadOnlyTheseTextures[i]) || mat.Value.EndsWith("Tileset") || mat.Value.EndsWith("Tileset_m"))
                {
                    matsToUnload.Add(mat);
                }
            }
        }
        UnloadTextures(matsToUnload);
    }

    /// <summary>
    /// Works on the collected pairs: Key is the material, and Value is its cache key in
    /// materialColorList.
    /// </summary>
    private void UnloadTextures(List<KeyValuePair<Material, string>> matsToUnload)
    {
        for (int i = 0; i < matsToUnload.Count; i++)
        {
            // Unloads the material's texture from memory. The material objects are not destroyed
            // here; they are only removed from the caches.
            Resources.UnloadAsset(matsToUnload[i].Key.mainTexture);
            materialPathList.Remove(matsToUnload[i].Key);
            // Removes the whole colour table for this key, so every colour variant of the path
            // leaves materialColorList, while only this one material leaves materialPathList.
            materialColorList.Remove(matsToUnload[i].Value);
        }
        // Asks Unity to release assets left without references once the removals above are done.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Returns a pooled sprite reshaped to the requested size, or a fresh one when the pool is
    /// empty. The pool is first in, first out: grabs take from the front and ReturnSpriteToPool
    /// appends at the back.
    /// </summary>
    protected SpriteBase GrabSpriteFromPool(float _width, float _height, bool _centre)
    {
        Debug.Log("Sprite Pool count: " + spritePool.Count);
        SpriteBase grabbed;
        if (spritePool.Count > 0)
        {
            //grab the first one
            grabbed = spritePool[0];
            // RemoveAt(0) shifts every remaining element, so each grab costs time proportional to
            // the pool size.
            spritePool.RemoveAt(0);
            // Skips entries that Unity has destroyed while they were pooled. If every remaining
            // entry is destroyed, a new sprite is built instead.
            while (grabbed == null)
            {
                Debug.Log("Sprite from pool is null...");
                if (spritePool.Count == 0)
                {
                    // With the pool drained, this recursive call takes the else branch, so it
                    // recurses at most once.
                    return GrabSpriteFromPool(_width, _height, _centre);
                }
                grabbed = spritePool[0];
                spritePool.RemoveAt(0);
            }
            // The quad is rebuilt at the new size, with corner UVs 0 to 1, through SetSpritePlane.
            // This method changes nothing else on the sprite.
            SetSpritePlane(grabbed, _width, _height, _centre);
            return grabbed;
        }
        else
        {
            // create new sprite as we don't have any suitable ones in the library

            GameObject plane = CreateSpritePlane(_width, _height, _centre);
            // This branch uses CreateSpritePlane on a new GameObject, not the prefab, so the
            // sprite has only a mesh filter and renderer, not the prefab's other components.
            grabbed = plane.AddComponent<SpriteBase>();

            return grabbed;
        }
    }

    /// <summary>
    /// Parks the sprite off screen at (-100, -100), the same spot new sprites start at, and queues
    /// it for reuse. It is not deactivated or detached here.
    /// </summary>
    public void ReturnSpriteToPool(SpriteBase _sprite)
    {
        if(_sprite == null)
        {
            Debug.Log("Warning! null sprite added to pool!");
        }
        _sprite.Position = new Vector3(-100, -100, 0);
        spritePool.Add(_sprite);
    }

    /// <summary>
    /// Example: sprite number 5000 masks to sheet key 4096 (5000 &amp; ~1023). The indexer throws
    /// KeyNotFoundException if no sheet has that key, unlike GetSpriteSheet, which returns null.
    /// </summary>
    public string GetPathFromSpriteNumber(int _spriteNumber)
    {
        int strip = _spriteNumber & ~1023;
        SpriteSheet sheet = spriteSheets[strip];
        return sheet.TextureName;
    }

    /// <summary>
    /// Replaces or adds a sheet under the given key; Remove followed by Add has the same result as
    /// assigning through the indexer.
    /// </summary>
    public void ChangeSpriteSheet(int _spriteSheetNumber, SpriteSheet _sheet)
    {
        if (spriteSheets.ContainsKey(_spriteSheetNumber))
        {
            spriteSheets.Remove(_spriteSheetNumber);
        }
        spriteSheets.Add(_spriteSheetNumber, _sheet);
    }

    /// <summary>
    /// Looks up by exact key with no masking, so pass a sheet base number, not a full sprite
    /// number. An unknown key gives null.
    /// </summary>
    public SpriteSheet GetSpriteSheet(int _spriteSheetNumber)
    {
        if (spriteSheets.ContainsKey(_spriteSheetNumber))
        {
            return spriteSheets[_spriteSheetNumber];
        }
        return null;
    }

    /// <summary>
    /// Builds a triangle fan around the average of the given points. That centre is appended to the
    /// caller's list, so the list grows by one and the centre becomes the last vertex. The points
    /// must already be in order around the shape for the fan to cover it.
    /// </summary>
    public Mesh CreateClockwisePlane(List<Vector3> _points)
    {
        Vector3 newPoint;
        float averageX = 0f, averageY = 0f;
        for (int i = 0; i < _points.Count; i++)
        {
            averageX += _points[i].x;
            averageY += _points[i].y;
        }
        // An empty list divides zero by zero here, giving NaN coordinates.
        averageX /= _points.Count;
        averageY /= _points.Count;

        newPoint = new Vector3(averageX, averageY, 0f);

        _points.Add(newPoint);

        // Count already includes the centre, so N input points give room for N + 1 triangles.
        int[] tris = new int[3 * _points.Count];

        Vector3[] verts = _points.ToArray();

        // Each triangle is (centre, point i, point i+1). For a square with points 0–3 and centre
        // 4, the first three are (4,0,1), (4,1,2) and (4,2,3).
        for (int i = 0; i < _points.Count-1; i++)
        {
            tris[i * 3] = _points.Count - 1;
            tris[i * 3 + 1] = i;
            tris[i * 3 + 2] = i+1;
        }
        // The final slot closes the fan from the last input point back to point 0, e.g. (4, 3, 0)
        // for a square.
        tris[3 * (_points.Count - 1)] = _points.Count - 1;
        tris[3 * (_points.Count - 1) + 1] = _points.Count - 2;
        tris[3 * (_points.Count - 1) + 2] = 0;

        // The mesh gets no UVs or normals here.
        Mesh mesh = new Mesh
        {
            vertices = verts,
            triangles = tris
        };
        return mesh;

    }

    /// <summary>
    /// Lifts 2D vertices to z = 0 with normals facing -z. uvs must have one entry per vertex, and
    /// every triangle index must be below the vertex count, or Unity rejects the assignment.
    /// </summary>
    public Mesh CreateMeshPlane(List<Vector2> _verts, List<Vector2> _uvs, List<int> _tris)
    {
        Mesh mesh = new Mesh();

        Vector2[] uvs = _uvs.ToArray();
        Vector3[] verts = new Vector3[_verts.Count];
        Vector3[] normals = new Vector3[_verts.Count];

        int[] tris = _tris.ToArray();
        
        //verts
        for (int i = 0; i < _verts.Count; i++)
        {
            verts[i] = new Vector3(_verts[i].x, _verts[i].y, 0);
            normals[i] = Vector3.back;
        }

        //assign the arrays to the right places
        mesh.vertices = verts;
        mesh.uv = uvs;
        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // vertices already on the mesh.
        mesh.triangles = tris;
        mesh.normals = normals;
        
        return mesh;
    }

    /// <summary>
    /// Anchors the quad at its bottom-left corner.
    /// </summary>
    private GameObject CreateSpritePlane(float _width, float _height)
    {
        return CreateSpritePlane(_width, _height, false);
    }

    /// <summary>
    /// Creates a bare GameObject with only a mesh filter and a renderer, then fills its mesh;
    /// GrabSpriteFromPool adds the SpriteBase afterwards.
    /// </summary>
    private GameObject CreateSpritePlane(float _width, float _height, bool _centre)
    {

        // first: create the sprite GameObject
        GameObject grabbed = new GameObject();
        grabbed.AddComponent<MeshFilter>();
        grabbed.AddComponent<MeshRenderer>();

        return CreateSpritePlane(grabbed, _width, _height, _centre);
    }

    /// <summary>
    /// Writes a two-triangle quad into the object's MeshFilter. With _centre, the quad spans half
    /// its size either side of the origin; for example, width 2 and height 1 give corners (-1,-0.5)
    /// to (1,0.5). Otherwise it spans (0,0) to (width,height). xOffset is zero, so only width and
    /// height shape the quad.
    /// </summary>
    private GameObject CreateSpritePlane(GameObject _spriteObject, float _width, float _height, bool _centre)
    {
        Vector3[] verts = new Vector3[4];
        Vector3[] normals = new Vector3[4];
        Vector2[] uvs = new Vector2[4];
        int[] tris = new int[6];

        float xOffset = 0;  //extra border pixels around the graphic

        if (_centre)
        {
            verts[0] = new Vector3((_width * -0.5f) - (xOffset * 0.5f), (_height * -0.5f) - (xOffset * 0.5f), 0);
            verts[1] = new Vector3((_width * 0.5f) + (xOffset * 0.5f), (_height * -0.5f) - (xOffset * 0.5f), 0);
            verts[2] = new Vector3((_width * -0.5f) - (xOffset * 0.5f), (_height * 0.5f) + (xOffset * 0.5f), 0);
            verts[3] = new Vector3(_width * 0.5f, _height * 0.5f, 0);
        }
        else
        {
            verts[0] = new Vector3(0, 0, 0);
            verts[1] = new Vector3(_width + xOffset, 0, 0);
            verts[2] = new Vector3(0, _height + xOffset, 0);
            verts[3] = new Vector3(_width, _height, 0);
        }

        // All normals point along -z.
        for (int i = 0; i < normals.Length; i++)
        {
            normals[i] = Vector3.back;
        }

        //UVs
        uvs[0] = new Vector2(0, 0);
        // UVs cover the whole texture from 0 to 1. Callers such as CreateSprite overwrite them
        // with an atlas sub-rectangle.
        uvs[1] = new Vector2(1, 0);
        uvs[2] = new Vector2(0, 1);
        uvs[3] = new Vector2(1, 1);

        //Triangles
        tris[0] = 0;
        // Vertex order is 0 bottom-left, 1 bottom-right, 2 top-left and 3 top-right, so (0,2,3)
        // and (0,3,1) run clockwise seen from -z, the side the normals face.
        tris[1] = 2;
        tris[2] = 3;

        tris[3] = 0;
        tris[4] = 3;
        tris[5] = 1;

        /////////////////////////////////////////////

        //make mesh

        //set the transform (kinda pointless as this is overwritten most of the time)
        _spriteObject.transform.position = new Vector3(-10, -10, 0);


        //get the mesh filter for this object
        MeshFilter spriteMesh = _spriteObject.GetComponent<MeshFilter>();

        //temp mesh
        Mesh mesh = spriteMesh.mesh;

        //assign the arrays to the right places
        mesh.vertices = verts;
        // Triangles follow the vertices because Unity checks indices against the current vertex
        // array. The mesh came from MeshFilter.mesh, which gives this object its own instance, so
        // the prefab's shared mesh is left unchanged.
        mesh.triangles = tris;
        mesh.uv = uvs;
        mesh.normals = normals;

        return _spriteObject;
    }

    /// <summary>
    /// Computes the same quad as CreateSpritePlane but hands the arrays to the sprite's SetMeshData
    /// instead of writing a MeshFilter. This is how pooled sprites are resized.
    /// </summary>
    public void SetSpritePlane(SpriteBase _sprite, float _width, float _height, bool _centre)
    {
        Vector3[] verts = new Vector3[4];
        Vector3[] normals = new Vector3[4];
        Vector2[] uvs = new Vector2[4];
        int[] tris = new int[6];

        float xOffset = 0;  //extra border pixels around the graphic

        if (_centre)
        {
            verts[0] = new Vector3((_width * -0.5f) - (xOffset * 0.5f), (_height * -0.5f) - (xOffset * 0.5f), 0);
            verts[1] = new Vector3((_width * 0.5f) + (xOffset * 0.5f), (_height * -0.5f) - (xOffset * 0.5f), 0);
            verts[2] = new Vector3((_width * -0.5f) - (xOffset * 0.5f), (_height * 0.5f) + (xOffset * 0.5f), 0);
            verts[3] = new Vector3(_width * 0.5f, _height * 0.5f, 0);
        }
        else
        {
            verts[0] = new Vector3(0, 0, 0);
            verts[1] = new Vector3(_width + xOffset, 0, 0);
            verts[2] = new Vector3(0, _height + xOffset, 0);
            verts[3] = new Vector3(_width, _height, 0);
        }

        for (int i = 0; i < normals.Length; i++)
        {
            normals[i] = Vector3.back;
        }

        //UVs
        uvs[0] = new Vector2(0, 0);
        uvs[1] = new Vector2(1, 0);
        uvs[2] = new Vector2(0, 1);
        uvs[3] = new Vector2(1, 1);

        //Triangles
        tris[0] = 0;
        tris[1] = 2;
        tris[2] = 3;

        tris[3] = 0;
        tris[4] = 3;
        tris[5] = 1;

        /////////////////////////////////////////////

        //make mesh

        _sprite.SetMeshData(verts, normals, uvs, tris);

    }


    /// <summary>
    /// Every sprite factory here goes through this method. It instantiates the SpritePrefab
    /// template off screen, optionally rebuilds its mesh as a quad of the given size, then calls
    /// InitialiseDimensions. Callers that build their own mesh pass _addMesh false and sizes of
    /// zero.
    /// </summary>
    private SpriteBase CreateNewSpriteBase(float _spriteWidth, float _spriteHeight, bool _center, bool _addMesh)
    {

        // create the sprite's game object and its mesh

        if (referenceSpriteGameObject == null)
        {
            // The loaded prefab asset is cached in the field, so Resources.Load runs only until it
            // first succeeds. Its transform is moved before any instance is made.
            referenceSpriteGameObject = (GameObject)Resources.Load("prefabs/SpritePrefab");
            referenceSpriteGameObject.transform.position = new Vector3(-100, -100, 0);
        }

        // Instances start at (-100, -100, 0), where new sprites are parked until placed.
        GameObject spriteObject = (GameObject)GameObject.Instantiate(referenceSpriteGameObject, new Vector3(-100, -100, 0), new Quaternion());

        // The prefab must carry a SpriteBase component; otherwise GetComponent returns null and
        // the dimension call below throws.
        SpriteBase grabbed = spriteObject.GetComponent<SpriteBase>();


        if (_addMesh)
        {
            //CreateSpritePlane creates the plane and return the component reference to the object
            GameObject plane = CreateSpritePlane(spriteObject, _spriteWidth, _spriteHeight, _center);
        }

        //initialise the dimensions
        grabbed.InitialiseDimensions(_spriteWidth, _spriteHeight);

        return grabbed;
    }

    /// <summary>
    /// Uses the pixel rectangle from (0,0) to the visible size, so it reads the bottom-left corner
    /// of the texture; the world size is given separately in units.
    /// </summary>
    public SpriteBase CreateSprite(string _spritePath, int _visiblePixelsX, int _visiblePixelsY, float _spriteWidth, float _spriteHeight)
    {
        //offset of zero, size of pixels, return
        return CreateSprite(_spritePath, new Vector4(0f, 0f, _visiblePixelsX, _visiblePixelsY), _spriteWidth, _spriteHeight);
    }

    // _originX, _originY in non-uv coords, bottom left
    public SpriteBase CreateSprite(string _spritePath, int _originX, int _originY, int _pixelWidth, int _pixelHeight)
    {
        // Four int arguments bind to this overload rather than the float one above. Example:
        // origin (10,20) with size 60×30 gives the pixel rectangle (10,20,70,50) and a sprite 2
        // units by 1 unit.
        return CreateSprite(_spritePath, new Vector4(_originX, _originY, _originX + _pixelWidth, _originY + _pixelHeight), _pixelWidth / PIXELS_IN_METERS, _pixelHeight / PIXELS_IN_METERS);
    }

    //big old function. Creates the sprite object (see below, creates a plane, attaches texture).
    public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight)
    {
        // A zero hue makes the full overload use the plain texture and material.
        return CreateSprite(_spritePath, _uvOffsets, _spriteWidth, _spriteHeight, 0f);
    }

    /// <summary>
    /// Loads or reuses the texture, instantiates a sprite, and points its UVs at the pixel
    /// rectangle (x1, y1, x2, y2, measured from the bottom-left). It then records the texture size,
    /// the rectangle and the name, which CloneSprite and lookups read later. The path must resolve
    /// to a loadable texture; a null texture makes the width reads below throw.
    /// </summary>
    public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, float _hueShift)
    {
        //check that the texture has been successfully retrieved
        if (_spritePath == null)
        {
            // A null path is logged with the current stack trace, and execution continues.
            Debug.Log("Null Sprite Path! - " + Environment.StackTrace);
        }

        //get the Texture object that contains the correct image
        Texture2D texture;
        if (_hueShift != 0f)
        {
            // A non-zero hue asks for the shifted copy, which is cached under its own "@h" key.
            texture = (Texture2D)GetTexture(_spritePath, _hueShift);
        }
        else
        {
            texture = (Texture2D)GetTexture(_spritePath);
        }

        // create the sprite's game object and its mesh
        SpriteBase sprite = CreateNewSpriteBase(_spriteWidth, _spriteHeight, false, true);
        sprite.transform.localScale = new Vector3(1, 1, 1);

        //_uvOffset is in texture pixel coordinates. Convert to uv coordinates here
        float uvWidth = (_uvOffsets.z - _uvOffsets.x) / texture.width;
        float uvHeight = (_uvOffsets.w - _uvOffsets.y) / texture.height;
        float uvOffsetX = (_uvOffsets.x) / texture.width;
        float uvOffsetY = (_uvOffsets.y) / texture.height;

        //set the material
        sprite.renderer.material = GetMaterial(_spritePath, _hueShift);

        //UVs - set to the right bit of the texture for this sprite
        Mesh mesh = sprite.GetComponent<MeshFilter>().mesh;
        Vector2[] uvs = new Vector2[4];
        // Pixel coordinates are divided by the texture size to become UVs. Example: on a 256×128
        // texture, the rectangle (32, 0, 64, 32) gives u from 0.125 to 0.25 and v from 0 to 0.25.
        // The order matches the quad's vertices: bottom-left, bottom-right, top-left, top-right.
        uvs[0] = new Vector2(_uvOffsets.x / texture.width, _uvOffsets.y / texture.height);
        uvs[1] = new Vector2(_uvOffsets.z / texture.width, _uvOffsets.y / texture.height);
        uvs[2] = new Vector2(_uvOffsets.x / texture.width, _uvOffsets.w / texture.height);
        uvs[3] = new Vector2(_uvOffsets.z / texture.width, _uvOffsets.w / texture.height);
        // Replaces the quad's default 0 to 1 UVs that CreateSpritePlane set.
        mesh.uv = uvs;

        //amounts to pixels in the original .png file - as this number is used when calculated where to put the
        //sprite within a window.
        sprite.transform.position = new Vector3(-100, -100, 0);

        // Stored so that CloneSprite can rebuild the same UVs without loading the texture again.
        sprite.textureWidth = texture.width;
        sprite.textureHeight = texture.height;

        sprite.uvOffsets = _uvOffsets;

        sprite.textureName = _spritePath;

        if (_hueShift != 0f)
        {
            sprite.textureName = sprite.textureName + "@h" + _hueShift;
        }
        
        sprite.HueShift = _hueShift;

        return sprite;
    }

    /// <summary>
    /// A 1×1-unit sprite, anchored bottom-left, with the shared untextured material.
    /// </summary>
    public SpriteBase CreateBlankSprite()
    {
        return CreateBlankSprite(1f, 1f, false, false);
    }

    public SpriteBase CreateBlankSprite(float _width, float _height)
    {
        return CreateBlankSprite(_width, _height, false, false);
    }

    public SpriteBase CreateBlankSprite(float _width, float _height, bool _forRenderToTexture)
    {
        return CreateBlankSprite(_width, _height, _forRenderToTexture, false);
    }

    /// <summary>
    /// Builds a quad with no meaningful texture. For render-to-texture use, only the shader of the
    /// sprite's existing material is changed. Otherwise the sprite gets the shared white material
    /// filed under the single-space key, which GetMaterial treats as having no texture.
    /// </summary>
    public SpriteBase CreateBlankSprite(float _width, float _height, bool _forRenderToTexture, bool _originAtCenter)
    {
        //used to construct things like empty buttons or sprites that have no meaningful texture

        SpriteBase sprite = CreateNewSpriteBase(_width, _height, _originAtCenter, true);

        if (_forRenderToTexture)
        {
            // Shader.Find returns null if the named shader is not included in the build.
            sprite.Material.shader = Shader.Find("Custom/Unlit/Texture");
        }
        else
        {
            sprite.renderer.material = GetMaterial(" ", 0f, Color.white);
            sprite.textureName = " ";
        }

        //fixes a weirdness with objects removed from the sprite object having a high root level scale
        //not sure if this is needed
        sprite.transform.localScale = new Vector3(1, 1, 1);

        return sprite;

    }

    /// <summary>
    /// A centred quad with a new, uncached material on the EdgeGradient shader, made on every call.
    /// Because it is absent from materialPathList, GetMaterialWithColor and the unload methods
    /// never see it.
    /// </summary>
    public SpriteBase CreateEdgeFadeSprite(float _width, float _height)
    {
        //used to construct things like empty buttons or sprites that have no meaningful texture

        SpriteBase sprite = CreateNewSpriteBase(_width, _height, true, true);

        Material eMaterial = new Material(Shader.Find("Custom/Transparent/EdgeGradient"));
        sprite.Material = eMaterial;

        // textureName is only a label here; no texture of that name is loaded.
        sprite.textureName = "EdgeGradientShader";

        //fixes a weirdness with objects removed from the sprite object having a high root level scale
        //not sure if this is needed
        sprite.transform.localScale = new Vector3(1, 1, 1);

        return sprite;

    }

    /// <summary>
    /// At the sheet's own cell size, 30 pixels a unit (1 by 1 for an unknown sheet).
    /// </summary>
    public SpriteBase GetSpriteFromNumber(int _spriteNumber)
    {
        // Example: a sheet whose SpriteWidth is 60 pixels yields sprites 2 units wide.
        SpriteSheet sheet = GetSpriteSheet(_spriteNumber & ~1023);
        if (sheet == null)
            return GetSpriteFromNumber(_spriteNumber, 1f, 1f);
        return GetSpriteFromNumber(_spriteNumber, sheet.SpriteWidth / PIXELS_IN_METERS, sheet.SpriteHeight / PIXELS_IN_METERS);
    }

    /// <summary>
    /// A square sprite of the given world size.
    /// </summary>
    public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameSize)
    {
        return GetSpriteFromNumber(_spriteNumber, _inGameSize, _inGameSize);
    }

    /// <summary>
    /// No hue shift.
    /// </summary>
    public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight)
    {
        return GetSpriteFromNumber(_spriteNumber, _inGameWidth, _inGameHeight, 0f);
    }

    /// <summary>
    /// Splits the number into a sheet key and a position; for example, 5000 gives sheet 4096 and
    /// position 904 (5000 &amp; 1023), so positions range from 0 to 1023 per sheet. An unknown
    /// sheet gives a 1×1 sprite of the 20×20-pixel corner of textures/Bang instead of an error, and
    /// that sprite gets no sprite number or hue.
    /// </summary>
    public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight, float _hueShift)
    {
        int strip = (_spriteNumber & ~1023);
        int spritePos = _spriteNumber & 1023;

        if (!spriteSheets.ContainsKey(strip))
        {
            return CreateSprite("textures/Bang", new Vector4(0, 0, 20, 20), 1, 1); //debug
        }

        SpriteSheet sheet = spriteSheets[strip];

        // The sheet builds the sprite; the number and hue are stamped afterwards on whatever it
        // returns.
        SpriteBase sb = sheet.GetSprite(spritePos, _inGameWidth, _inGameHeight, _hueShift);

        sb.SetSpriteNumber(_spriteNumber);

        sb.HueShift = _hueShift;

        return sb;
    }

    /// <summary>
    /// Makes a new bottom-left-anchored sprite of a new world size showing the same texture region.
    /// It reuses the source's material instead of asking the cache, and rebuilds UVs from the
    /// stored uvOffsets and texture size, so nothing is reloaded. The source must have those fields
    /// filled, as CreateSprite does.
    /// </summary>
    public SpriteBase CloneSprite(SpriteBase _sourceSprite, float _spriteWidth, float _spriteHeight)
    {
        //clone sprite creates a new sprite that contains the textures and material as the old one...
        // dunno if this will cause problems or not. Seems to work fine...

        SpriteBase newSprite = CreateNewSpriteBase(_spriteWidth, _spriteHeight, false, true);
        newSprite.transform.localScale = new Vector3(1, 1, 1);
        // Shares the source's very material object, so GetMaterialWithColor resolves the clone's
        // material exactly as it does the source's.
        newSprite.renderer.material = _sourceSprite.renderer.sharedMaterial;
        newSprite.name = _sourceSprite.name + "_clone";

        //amounts to pixels in the original .png file - as this number is used when calculated where to put the
        //sprite within a window
        newSprite.transform.position = new Vector3(-100, -100, 0);

        newSprite.textureWidth = _sourceSprite.textureWidth;
        newSprite.textureHeight = _sourceSprite.textureHeight;

        newSprite.uvOffsets = new Vector4(_sourceSprite.uvOffsets.x, _sourceSprite.uvOffsets.y, _sourceSprite.uvOffsets.z, _sourceSprite.uvOffsets.w);

        //UVs - set to the right bit of the texture for this sprite
        Mesh mesh = newSprite.GetComponent<MeshFilter>().mesh;
        Vector2[] uvs = new Vector2[4];
        // Same UV formula as CreateSprite, using the stored pixel rectangle and texture size. A
        // source with a zero texture size would give NaN or infinite UVs.
        uvs[0] = new Vector2(newSprite.uvOffsets.x / newSprite.textureWidth, newSprite.uvOffsets.y / newSprite.textureHeight);
        uvs[1] = new Vector2(newSprite.uvOffsets.z / newSprite.textureWidth, newSprite.uvOffsets.y / newSprite.textureHeight);
        uvs[2] = new Vector2(newSprite.uvOffsets.x / newSprite.textureWidth, newSprite.uvOffsets.w / newSprite.textureHeight);
        uvs[3] = new Vector2(newSprite.uvOffsets.z / newSprite.textureWidth, newSprite.uvOffsets.w / newSprite.textureHeight);
        mesh.uv = uvs;

        //it's a new copy so we need to update the sprite path locally
        newSprite.textureName = _sourceSprite.textureName;

        return newSprite;
    }

    /// <summary>
    /// Returns the cached texture for a path, loading it through Resources on first use. The key is
    /// the lowercased path, so requests in different cases share one entry, while the caller's
    /// casing is kept for the disk override's file name. Any exception during loading, including a
    /// path Resources.Load cannot find, is logged and gives null. Nothing is cached in that case,
    /// so a later call tries again.
    /// </summary>
    public Texture GetTexture(string _spritePath)
    {
        string careCase = _spritePath;
        _spritePath = _spritePath.ToLower();

        Texture2D texture;
        //check to see if the texture is already in the library

        if (spriteList.ContainsKey(_spritePath))
        {
            //if so, return it

            texture = (Texture2D)spriteList[_spritePath];
        }
        else
        {
            //if not, create it and add it to the library
            try
            {
                texture = (Texture2D)Resources.Load(_spritePath);
                // This only logs: a texture with more than one mip level is still cached and
                // returned.
                if (texture.mipmapCount > 1)
                {
                    Debug.LogError(string.Format("Texture {0}, mipmap count: {1}!", _spritePath, texture.mipmapCount));
                }
                spriteList.Add(_spritePath, texture);
                if (useCustomTextures)
                {
                    // Runs on InfoCarrier's MonoBehaviour because this class is not one and cannot
                    // start coroutines itself. The texture is returned now, and its pixels may be
                    // replaced later.
                    InfoCarrier.GetInfoCarrier().StartCoroutine(LoadTextureFromDisk(careCase, 0f, texture));
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("Caught error loading texture '" + _spritePath + "' : " + ex.Message);
                texture = null;
            }
        }

        if (texture == null)
        {
            Debug.LogError("Texture is null " + _spritePath);
        }

        return texture;
    }

    public Texture GetTexture(string _spritePath, float _hueShift)
    {
        _spritePath = _spritePath.ToLower();

        Texture2D texture;
        string textureKey = _spritePath + "@h" + _hueShift;
        //check to see if the texture is already in the library

        if (spriteList.ContainsKey(textureKey))
        {
            //if so, return it
            texture = (Texture2D)spriteList[textureKey];

            // A cached entry that compares equal to null, such as a texture Unity has destroyed or
            // unloaded, is dropped and rebuilt by calling again; the retry takes the else branch.
            if (texture == null)
            {
                Debug.Log("Texture " + textureKey + " was null... Reloading");
                spriteList.Remove(textureKey);

                return GetTexture(_spritePath, _hueShift);
            }
        }
        else
        {
            //if not, create it and add it to the library
            Texture2D normalTex = (Texture2D)GetTexture(_spritePath);
            // The base texture comes from the plain cache, so all hue variants of a path start
            // from the same loaded texture.
            texture = HueRotator.ShiftTextureHue(normalTex, _hueShift);

            // Whatever ShiftTextureHue returns is cached, null included; the check above catches a
            // null entry on the next request.
            spriteList.Add(textureKey, texture);
        }

        if (texture == null)
        {
            Debug.LogError("Texture (hue shifted) is null " + _spritePath);
        }

        return texture;
    }

    /// <summary>
    /// White tint.
    /// </summary>
    public Material GetMaterial(string _spritePath, float _hueShift)
    {
        return GetMaterial(_spritePath, _hueShift, Color.white);
    }

    public Material GetMaterial(string _spritePath, float _hueShift, Color _color)
    {
        Material material;
        Dictionary<Color, Material> colorList;
        string materialKey = _spritePath;
        if (_hueShift != 0f)
        {
            materialKey = materialKey + "@h" + _hueShift;
        }
        //check to see if the material is already in the library
        if (materialColorList.TryGetValue(materialKey, out colorList)) //had issue here where null path lead to null materialKey and trigger warning
        {
            // Known key, unknown colour: a new material is made for this colour and added beside
            // the existing ones.
            if (!colorList.TryGetValue(_color, out material))
            {
                //if not, create it and add it to the library
                material = new Material(Shader.Find("Custom/Unlit/AlphaSelfIllum"));
                if (_spritePath != string.Empty && _spritePath != " ")
                {
                    if (_hueShift != 0f)
                    {
                        material.mainTexture = GetTexture(_spritePath, _hueShift);
                    }
                    else
                    {
                        material.mainTexture = (Texture)GetTexture(_spritePath);
                    }
                    // These settings are made on the shared texture object, so they apply to every
                    // material that uses it, not just this one.
                    material.mainTexture.mipMapBias = -1;
                    material.mainTexture.filterMode = FilterMode.Point;
                }
                material.color = _color;
                colorList.Add(material.color, material);
                materialPathList.Add(material, materialKey);
            }
        }
        else
        {
            //if not, create it and add it to the library
            material = new Material(Shader.Find("Custom/Unlit/AlphaSelfIllum"));
            if (_spritePath != string.Empty && _spritePath != " ")
            {
                if (_hueShift != 0f)
                {
                    material.mainTexture = GetTexture(_spritePath, _hueShift);
                }
                else
                {
                    material.mainTexture = (Texture)GetTexture(_spritePath);
                }
                material.mainTexture.mipMapBias = -1;
                material.mainTexture.filterMode = FilterMode.Point;
            }
            material.color = Color.white;
            colorList = new Dictionary<Color, Material>();
            colorList.Add(material.color, material);
            // The first request for a key creates its colour table with one entry.
            materialColorList.Add(materialKey, colorList);
            materialPathList.Add(material, materialKey);
        }

        return material;
    }

    public Material GetMaterialWithColor(Material _desiredMaterial, Color _color)
    {
        if (materialPathList.ContainsKey(_desiredMaterial))
        {
            string materialKey = materialPathList[_desiredMaterial];
            Dictionary<Color, Material> colorList = materialColorList[materialKey];
            if (colorList.ContainsKey(_color))
            {
                return colorList[_color];
            }
            else
            {
                string[] splitString = materialKey.Split(new string[] { "@h" }, StringSplitOptions.None);
                float hueShift = 0f;
                if (splitString.Length > 1)
                {
                    // float.Parse reads back the hue that string concatenation wrote in
                    // GetMaterial; both use the current culture's number format.
                    hueShift = float.Parse(splitString[1]);
                }
                return GetMaterial(splitString[0], hueShift, _color);
            }
        }
        Debug.Log("Material requested that's not part of the library...");
        return GetMaterial(" ", 0f, Color.white);
    }

    /// <summary>
    /// With 26-pixel edges, as the score atlas frames use.
    /// </summary>
    public SpriteBase CreateBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight)
    {
        return CreateBorderedSprite(_spritePath, _uvOffsets, _spriteWidth, _spriteHeight, 26, 26, false);
    }

    /// <summary>
    /// Repeats are not mirrored.
    /// </summary>
    public SpriteBase CreateBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY)
    {
        return CreateBorderedSprite(_spritePath, _uvOffsets, _spriteWidth, _spriteHeight, _edgePixelsX, _edgePixelsY, false);
    }

    /// <summary>
    /// Builds a nine-slice sprite as one mesh. Four fixed corners of _edgePixels size surround edge
    /// strips and a centre grid that repeat the middle of the pixel rectangle, each repeat
    /// stretched evenly to fill its space. With _flipRepeat, neighbouring repeats are mirrored and
    /// the counts are made odd. Quad sizes use 30 pixels per unit, while UVs divide pixels by the
    /// full texture size.
    /// </summary>
    public SpriteBase CreateBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat)
    {

        //get the Texture object that contains the correct image
        Texture2D texture = (Texture2D)GetTexture(_spritePath);
        // The pixel rectangle is converted to UVs. textureWidth and textureHeight below are the
        // rectangle's size in pixels, not the texture's.
        Vector4 uvOffset = new Vector4(_uvOffsets.x / texture.width, _uvOffsets.y / texture.height, _uvOffsets.z / texture.width, _uvOffsets.w / texture.height);
        int textureWidth = (int)(_uvOffsets.z - _uvOffsets.x);
        int textureHeight = (int)(_uvOffsets.w - _uvOffsets.y);
        // Edge size in world units and in UVs; for example, 26 edge pixels give about 0.867 units.
        float baseWidth = _edgePixelsX * PIXELS_IN_METERS_INVERSE;
        float uvBaseWidth = (float)_edgePixelsX / (float)texture.width;
        float baseHeight = _edgePixelsY * PIXELS_IN_METERS_INVERSE;
        float uvBaseHeight = (float)_edgePixelsY / (float)texture.height;
        // World space left for the middle between the two edges.
        float repeatWidth = _spriteWidth - (baseWidth * 2);
        float repeatHeight = _spriteHeight - (baseHeight * 2);
        // Number of middle repeats across: how many times the rectangle's middle pixels fit into
        // the sprite's middle, rounded down and at least one. Example: a 90-pixel rectangle with
        // 26-pixel edges in a 6-unit (180-pixel) sprite gives (180 − 52) / (90 − 52) ≈ 3.37, which
        // becomes 3. The rectangle must be wider than its two edges for this count to mean
        // anything.
        int xMult = Mathf.Max((int)((_spriteWidth * PIXELS_IN_METERS - _edgePixelsX * 2) / (textureWidth - _edgePixelsX * 2)), 1);
        // Mirrored repeats need an odd count, so an even count drops by one (4 becomes 3) and both
        // end repeats face the same way.
        if (xMult % 2 == 0 && _flipRepeat)
        {
            xMult -= 1;
        }
        // Each repeat is stretched to an equal share, e.g. (6 − 2 × 0.867) / 3 ≈ 1.42 units.
        float widthEach = repeatWidth / xMult;
        int yMult = Mathf.Max((int)((_spriteHeight * PIXELS_IN_METERS - _edgePixelsY * 2) / (textureHeight - _edgePixelsY * 2)), 1);
        if (yMult % 2 == 0 && _flipRepeat)
        {
            yMult -= 1;
        }
        float heightEach = repeatHeight / yMult;

        // Corners, two edge strips per column and per row, and the centre grid. Example: xMult 3
        // and yMult 2 give 4 + 6 + 4 + 6 = 20 quads, so 80 vertices and 120 triangle indices.
        int quadCount = 4 + xMult * 2 + yMult * 2 + xMult * yMult;
        Vector3[] verts = new Vector3[quadCount * 4];
        Vector3[] normals = new Vector3[quadCount * 4];
        Vector2[] uv = new Vector2[quadCount * 4];
        int[] tri = new int[quadCount * 6];

        // Corner quads 0 to 3 are bottom-left, bottom-right, top-left and top-right, each taking
        // the matching corner of the UV rectangle and never mirrored.
        AddQuad(0, verts, normals, uv, tri, new Vector4(0f, 0f, baseWidth, baseHeight), new Vector4(uvOffset.x, uvOffset.y, uvOffset.x + uvBaseWidth, uvOffset.y + uvBaseHeight), false, false);
        AddQuad(1, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidth, 0f, _spriteWidth, baseHeight), new Vector4(uvOffset.z - uvBaseWidth, uvOffset.y, uvOffset.z, uvOffset.y + uvBaseHeight), false, false);
        AddQuad(2, verts, normals, uv, tri, new Vector4(0f, _spriteHeight - baseHeight, baseWidth, _spriteHeight), new Vector4(uvOffset.x, uvOffset.w - uvBaseHeight, uvOffset.x + uvBaseWidth, uvOffset.w), false, false);
        AddQuad(3, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidth, _spriteHeight - baseHeight, _spriteWidth, _spriteHeight), new Vector4(uvOffset.z - uvBaseWidth, uvOffset.w - uvBaseHeight, uvOffset.z, uvOffset.w), false, false);

        //keep track of what quad to do next
        int currentQuad = 4;

        //top and bottom middle sections
        bool flippedRow = false;
        // Top strip, then bottom strip, for each column. flippedRow is passed as AddQuad's flipY,
        // which swaps the U ends, mirroring alternate strips left to right.
        for (int i = 0; i < xMult; i++)
        {
            AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidth + widthEach * i, _spriteHeight - baseHeight, baseWidth + widthEach * i + widthEach, _spriteHeight), new Vector4(uvOffset.x + uvBaseWidth, uvOffset.w - uvBaseHeight, uvOffset.z - uvBaseWidth, uvOffset.w), false, flippedRow);
            currentQuad++;
            AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidth + widthEach * i, 0f, baseWidth + widthEach * i + widthEach, baseHeight), new Vector4(uvOffset.x + uvBaseWidth, uvOffset.y, uvOffset.z - uvBaseWidth, uvOffset.y + uvBaseHeight), false, flippedRow);
            currentQuad++;
            if (_flipRepeat)
            {
                flippedRow = !flippedRow;
            }
        }

        //left and right middle sections
        flippedRow = false;
        // Left strip, then right strip, for each row. Here flippedRow is passed as flipX, which
        // swaps the V ends, mirroring alternate strips top to bottom.
        for (int i = 0; i < yMult; i++)
        {
            AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(0f, baseHeight + heightEach * i, baseWidth, baseHeight + heightEach * i + heightEach), new Vector4(uvOffset.x, uvOffset.y + uvBaseHeight, uvOffset.x + uvBaseWidth, uvOffset.w - uvBaseHeight), flippedRow, false);
            currentQuad++;
            AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidth, baseHeight + heightEach * i, _spriteWidth, baseHeight + heightEach * i + heightEach), new Vector4(uvOffset.z - uvBaseWidth, uvOffset.y + uvBaseHeight, uvOffset.z, uvOffset.w - uvBaseHeight), flippedRow, false);
            currentQuad++;
            if (_flipRepeat)
            {
                flippedRow = !flippedRow;
            }
        }

        //centre
        bool flippedX = false;
        bool flippedY = false;
        // Centre grid, column by column. flippedX toggles after each cell and again after each
        // column, and flippedY toggles after each column. With yMult 3, column 0 uses flippedX
        // false, true, false; the extra toggle returns it to false for column 1, and flippedY
        // becomes true, giving a checkerboard of mirrored cells.
        for (int i = 0; i < xMult; i++)
        {
            for (int j = 0; j < yMult; j++)
            {
                AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidth + i * widthEach, baseHeight + heightEach * j, baseWidth + i * widthEach + widthEach, baseHeight + heightEach * j + heightEach), new Vector4(uvOffset.x + uvBaseWidth, uvOffset.y + uvBaseHeight, uvOffset.z - uvBaseWidth, uvOffset.w - uvBaseHeight), flippedX, flippedY);
                currentQuad++;
                if (_flipRepeat)
                {
                    flippedX = !flippedX;
                }
            }
            if (_flipRepeat)
            {
                flippedX = !flippedX;
                flippedY = !flippedY;
            }
        }


        // The sprite is made without a mesh of its own, because the arrays above replace its mesh
        // next.
        SpriteBase sprite = CreateNewSpriteBase(0, 0, false, false);

        // Parked off screen like other new sprites, but at z = 30.
        sprite.transform.position = new Vector3(-100f, -100f, 30f);
        sprite.transform.localScale = new Vector3(1, 1, 1);
        MeshFilter spriteMesh = sprite.GetComponent<MeshFilter>();
        // This object's own mesh instance is taken, so replacing its arrays leaves the prefab mesh
        // alone; vertices go in before triangles so the indices validate.
        Mesh mesh = spriteMesh.mesh;
        mesh.vertices = verts;
        mesh.triangles = tri;
        mesh.uv = uv;
        mesh.normals = normals;
        // Plain material for the path; this method takes no hue shift.
        sprite.renderer.material = GetMaterial(_spritePath, 0f);
        sprite.textureWidth = texture.width;
        sprite.textureHeight = texture.height;
        // Stored in pixels, as CreateSprite does, rather than as the UVs computed above.
        sprite.uvOffsets = _uvOffsets;
        sprite.textureName = _spritePath;

        return sprite;
    }

    /// <summary>
    /// Unlike GetSpriteFromNumber, an unknown sheet throws here instead of giving a placeholder.
    /// The sheet's GetUVInfo result is used as the pixel rectangle.
    /// </summary>
    public SpriteBase CreateBorderedSprite(int _spriteNumber, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat)
    {
        int strip = (_spriteNumber & ~1023);
        int spritePos = _spriteNumber & 1023;

        if (!spriteSheets.ContainsKey(strip))
        {
            throw new Exception("invalid texture number");
        }

        SpriteSheet sheet = spriteSheets[strip];

        SpriteBase sb = CreateBorderedSprite(sheet.TextureName, sheet.GetUVInfo(spritePos), _spriteWidth, _spriteHeight, _edgePixelsX, _edgePixelsY, _flipRepeat);

        sb.SetSpriteNumber(_spriteNumber);

        return sb;
    }

    /// <summary>
    /// A nine-slice variant with a separate edge width for each side and exactly one stretched
    /// piece per strip and for the centre, so nothing repeats or mirrors. Example: 10 left and 20
    /// right edge pixels make edge columns of 0.33 and 0.67 units, and the middle strips fill
    /// whatever width remains.
    /// </summary>
    public SpriteBase CreateStretchedBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsLeft, int _edgePixelsRight, int _edgePixelsTop, int _edgePixelsBottom)
    {
        //This code has 2 original allowances differint from the above function. 
        //left and right stretch masks different pixels, and you cant define repeat directions
    
        Texture2D texture = (Texture2D)GetTexture(_spritePath);
        Vector4 uvOffset = new Vector4(_uvOffsets.x / texture.width, _uvOffsets.y / texture.height, _uvOffsets.z / texture.width, _uvOffsets.w / texture.height);
        int textureWidth = (int)(_uvOffsets.z - _uvOffsets.x);
        int textureHeight = (int)(_uvOffsets.w - _uvOffsets.y);
        float baseWidthL = _edgePixelsLeft * PIXELS_IN_METERS_INVERSE;
        float uvBaseWidthL = (float)_edgePixelsLeft / (float)texture.width;
        float baseWidthR = _edgePixelsRight * PIXELS_IN_METERS_INVERSE;
        float uvBaseWidthR = (float)_edgePixelsRight / (float)texture.width;
        float baseHeightT = _edgePixelsTop * PIXELS_IN_METERS_INVERSE;
        float uvBaseHeightT = (float)_edgePixelsTop / (float)texture.height;
        float baseHeightB = _edgePixelsBottom * PIXELS_IN_METERS_INVERSE;
        float uvBaseHeightB = (float)_edgePixelsBottom / (float)texture.height;
        float repeatWidth = _spriteWidth - baseWidthL - baseWidthR;
        float repeatHeight = _spriteHeight - baseHeightT - baseHeightB;

        // Always nine quads: 36 vertices and 54 triangle indices.
        int quadCount = 9;
        Vector3[] verts = new Vector3[quadCount * 4];
        Vector3[] normals = new Vector3[quadCount * 4];
        Vector2[] uv = new Vector2[quadCount * 4];
        int[] tri = new int[quadCount * 6];

        // Corners are in the same order as in CreateBorderedSprite (bottom-left, bottom-right,
        // top-left, top-right), each sized by its own two edges.
        AddQuad(0, verts, normals, uv, tri, new Vector4(0f, 0f, baseWidthL, baseHeightB), new Vector4(uvOffset.x, uvOffset.y, uvOffset.x + uvBaseWidthL, uvOffset.y + uvBaseHeightB), false, false);
        AddQuad(1, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidthR, 0f, _spriteWidth, baseHeightB), new Vector4(uvOffset.z - uvBaseWidthR, uvOffset.y, uvOffset.z, uvOffset.y + uvBaseHeightB), false, false);
        AddQuad(2, verts, normals, uv, tri, new Vector4(0f, _spriteHeight - baseHeightT, baseWidthL, _spriteHeight), new Vector4(uvOffset.x, uvOffset.w - uvBaseHeightT, uvOffset.x + uvBaseWidthL, uvOffset.w), false, false);
        AddQuad(3, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidthR, _spriteHeight - baseHeightT, _spriteWidth, _spriteHeight), new Vector4(uvOffset.z - uvBaseWidthR, uvOffset.w - uvBaseHeightT, uvOffset.z, uvOffset.w), false, false);

        //keep track of what quad to do next
        int currentQuad = 4;

        //top and bottom middle sections
        AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidthL, _spriteHeight - baseHeightT, _spriteWidth - baseWidthR, _spriteHeight), new Vector4(uvOffset.x + uvBaseWidthL, uvOffset.w - uvBaseHeightT, uvOffset.z - uvBaseWidthR, uvOffset.w), false, false);
        currentQuad++;
        AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidthL, 0f, _spriteWidth - baseWidthR, baseHeightB), new Vector4(uvOffset.x + uvBaseWidthL, uvOffset.y, uvOffset.z - uvBaseWidthR, uvOffset.y + uvBaseHeightB), false, false);
        currentQuad++;

        //left and right middle sections
        AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(0f, baseHeightB, baseWidthL, _spriteHeight - baseHeightT), new Vector4(uvOffset.x, uvOffset.y + uvBaseHeightB, uvOffset.x + uvBaseWidthL, uvOffset.w - uvBaseHeightT), false, false);
        currentQuad++;
        AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(_spriteWidth - baseWidthR, baseHeightB, _spriteWidth, _spriteHeight - baseHeightT), new Vector4(uvOffset.z - uvBaseWidthR, uvOffset.y + uvBaseHeightB, uvOffset.z, uvOffset.w - uvBaseHeightT), false, false);
        currentQuad++;

        //centre
        AddQuad(currentQuad, verts, normals, uv, tri, new Vector4(baseWidthL, baseHeightB, _spriteWidth - baseWidthR, _spriteHeight - baseHeightT), new Vector4(uvOffset.x + uvBaseWidthL, uvOffset.y + uvBaseHeightB, uvOffset.z - uvBaseWidthR, uvOffset.w - uvBaseHeightT), false, false);
        currentQuad++; 

        // A mesh-less sprite, followed by the same finishing steps as CreateBorderedSprite.
        SpriteBase sprite = CreateNewSpriteBase(0, 0, false, false);

        sprite.transform.position = new Vector3(-100f, -100f, 30f);
        sprite.transform.localScale = new Vector3(1, 1, 1);
        MeshFilter spriteMesh = sprite.GetComponent<MeshFilter>();
        Mesh mesh = spriteMesh.mesh;
        mesh.vertices = verts;
        mesh.triangles = tri;
        mesh.uv = uv;
        mesh.normals = normals;
        sprite.renderer.material = GetMaterial(_spritePath, 0f);
        sprite.textureWidth = texture.width;
        sprite.textureHeight = texture.height;
        sprite.uvOffsets = _uvOffsets;
        sprite.textureName = _spritePath;

        return sprite;
    }

    /// <summary>
    /// Writes quad number _index into shared arrays: vertices at _index × 4 through + 3, and
    /// triangle indices at _index × 6 through + 5; for example, quad 2 fills vertices 8–11 and
    /// indices 12–17. setupVerts and _uvs are both (left, bottom, right, top) rectangles, in world
    /// units and in UVs respectively. The arrays must be sized for every quad index used.
    /// </summary>
    private void AddQuad(int _index, Vector3[] _verts, Vector3[] _normals, Vector2[] _uv, int[] _tri, Vector4 setupVerts, Vector4 _uvs, bool flipX, bool flipY)
    {
        int index = _index * 4;
        int i2 = index + 1;
        int i3 = index + 2;
        int i4 = index + 3;
        // Vertices go bottom-left, top-left, top-right, bottom-right, so triangles (0,1,2) and
        // (0,2,3) run clockwise seen from -z, where the normals point.
        _verts[index] = new Vector3(setupVerts.x, setupVerts.y, 0f);
        _verts[i2] = new Vector3(setupVerts.x, setupVerts.w, 0f);
        _verts[i3] = new Vector3(setupVerts.z, setupVerts.w, 0f);
        _verts[i4] = new Vector3(setupVerts.z, setupVerts.y, 0f);
        _normals[index] = Vector3.back;
        _normals[i2] = Vector3.back;
        _normals[i3] = Vector3.back;
        _normals[i4] = Vector3.back;
        float uvX1 = _uvs.x;
        float uvY1 = _uvs.y;
        float uvX2 = _uvs.z;
        float uvY2 = _uvs.w;
        // flipY swaps the U ends, mirroring the image left to right; flipX below swaps the V ends,
        // mirroring it top to bottom.
        if (flipY)
        {
            uvX1 = _uvs.z;
            uvX2 = _uvs.x;
        }
        if (flipX)
        {
            uvY1 = _uvs.w;
            uvY2 = _uvs.y;
        }
        _uv[index] = new Vector2(uvX1, uvY1);
        _uv[i2] = new Vector2(uvX1, uvY2);
        _uv[i3] = new Vector2(uvX2, uvY2);
        _uv[i4] = new Vector2(uvX2, uvY1);
        _tri[_index * 6] = index;
        _tri[_index * 6 + 1] = i2;
        _tri[_index * 6 + 2] = i3;
        _tri[_index * 6 + 3] = index;
        _tri[_index * 6 + 4] = i3;
        _tri[_index * 6 + 5] = i4;
    }

    /// <summary>
    /// Picks one of the four parchment variants at random; Random.Range with int arguments excludes
    /// the maximum, giving 0 to 3.
    /// </summary>
    public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight)
    {
        return CreatePaperSprite(_spriteWidth, _spriteHeight, UnityEngine.Random.Range(0, 4));
    }

    /// <summary>
    /// Assembles a parchment panel as a blank parent sprite whose children come from one quadrant
    /// of the parchment atlas: a tiled fill, tiled edge strips on all four sides and four corner
    /// pieces. Each layer sits at a lower local z than the one before. Pieces are clipped rather
    /// than scaled, so the panel is covered pixel for pixel at 30 pixels per unit.
    /// </summary>
    public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight, int _texture)
    {
        // Paper sprite is a special all-in-one function that renders a complete paper-type element as a single object.

        SpriteBase panel = CreateBlankSprite(_spriteWidth, _spriteHeight, false);
        // Tints the parent with zero alpha; the visible parts are the children added below.
        panel.SetColor(new Color(1, 1, 1, 0), 0f);

        float fullWidth = _spriteWidth * PIXELS_IN_METERS;
        float fullHeight = _spriteHeight * PIXELS_IN_METERS;

        string pathToSprites;
        Vector2 startOffset = new Vector2();
        // _texture selects a 512-pixel quadrant: odd values move right and values above 1 move up,
        // so 0 gives (0,0), 1 gives (512,0), 2 gives (0,512) and 3 gives (512,512).
        if (_texture % 2 > 0)
        {
            startOffset.x += 512;
        }
        if (_texture > 1)
        {
            startOffset.y += 512;
        }

        //constants
        Vector4 borders = new Vector4(1, 1, 1, 1);
        // All sizes are atlas pixels: the fill is inset 10 pixels from each side, fill tiles are
        // up to 352 pixels square, edge strips are 36 pixels thick and corners are 75 pixels
        // square.
        Vector4 minOverlaps = new Vector4(10, 10, 10, 10);
        Vector2 borderSize = new Vector2(352, 352);
        Vector2 cornerSize = new Vector2(36, 36);
        Vector2 topBottomSize = new Vector2(75, 75);

        //variables
        Vector2 repeaterBorders = new Vector2();
        // Edge strips start a further 25 pixels in from each end.
        Vector2 repeaterMinOverlaps = new Vector2(25, 25);
        pathToSprites = "textures/UI/parchmentPanelAtlas";

        Vector4 spriteUV;
        SpriteBase newSprite;
        int i;

        //big repeater
        int j = 0;
        // Fill: rows and columns of tiles up to 352 pixels, with the last of each clipped to the
        // space left. Example: a 12 × 8-unit panel is 360 × 240 pixels, leaving 340 × 220 after
        // the insets. That gives one tile of 340 × 220 pixels, read from atlas pixels (2, 2) to
        // (342, 222) plus the quadrant offset and placed at (10, 10) pixels.
        float j2 = fullHeight - minOverlaps.y - minOverlaps.w;
        while (j2 > 0)
        {
            i = 0;
            float i2 = fullWidth - minOverlaps.x - minOverlaps.z;
            while (i2 > 0)
            {
                spriteUV = new Vector4(2 + startOffset.x, 2 + startOffset.y, 2 + Mathf.Min(borderSize.x, i2) + startOffset.x, 2 + Mathf.Min(borderSize.y, j2) + startOffset.y);
                newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i2) / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j2) / PIXELS_IN_METERS);
                panel.AddChild(newSprite);
                newSprite.transform.localPosition = new Vector3((minOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, (minOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.01f);
                i++;
                i2 -= borderSize.x;
            }
            j++;
            j2 -= borderSize.y;
        }

        //vertical edge repeaters
        j = 0;
        // Left and right edges: strips up to 352 pixels tall covering the height minus 10 + 25
        // pixels at each end. For the 240-pixel example that leaves 170 pixels, so one strip per
        // side.
        float j3 = fullHeight - minOverlaps.y - minOverlaps.w - repeaterMinOverlaps.y * 2;
        while (j3 > 0)
        {
            i = 0;
            // A coin flip picks one of two 36-pixel-wide strip variants, 39 pixels apart in the
            // atlas, so edges vary from panel to panel.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                i = (int)cornerSize.x + 3;
            }
            spriteUV = new Vector4(5 + borderSize.x + i + startOffset.x, 2 + startOffset.y, 5 + borderSize.x + cornerSize.x + i + startOffset.x, 2 + Mathf.Min(borderSize.y, j3) + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, cornerSize.x / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j3) / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            // The left strip sits 1 pixel outside the panel (borders.x), and the right one ends 1
            // pixel outside it.
            newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, (minOverlaps.y + repeaterMinOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.02f);

            i = 0;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                i = (int)cornerSize.x + 3;
            }
            spriteUV = new Vector4(11 + borderSize.x + cornerSize.x * 2 + i + startOffset.x, 2 + startOffset.y, 11 + borderSize.x + cornerSize.x * 3 + i + startOffset.x, 2 + Mathf.Min(borderSize.y, j3) + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, cornerSize.x / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j3) / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((fullWidth - cornerSize.x + borders.z) / PIXELS_IN_METERS, (minOverlaps.y + repeaterMinOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.02f);

            j++;
            j3 -= borderSize.y;
        }
        //horizontal edge repeaters
        i = 0;
        // Top and bottom edges are built the same way across the width, with their own random
        // variants. The bottom strip sits 1 pixel below the panel, and the top one ends 1 pixel
        // above it.
        float i3 = fullWidth - minOverlaps.x - minOverlaps.z - repeaterMinOverlaps.x * 2;
        while (i3 > 0)
        {
            j = 0;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                j = (int)cornerSize.y + 3;
            }
            spriteUV = new Vector4(2 + startOffset.x, 5 + borderSize.y + j + startOffset.y, 2 + Mathf.Min(borderSize.x, i3) + startOffset.x, 5 + borderSize.y + cornerSize.y + j + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i3) / PIXELS_IN_METERS, cornerSize.y / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((minOverlaps.x + repeaterMinOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.02f);

            j = 0;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                j = (int)cornerSize.y + 3;
            }
            spriteUV = new Vector4(2 + startOffset.x, 11 + borderSize.y + cornerSize.y * 2 + j + startOffset.y, 2 + Mathf.Min(borderSize.x, i3) + startOffset.x, 11 + borderSize.y + cornerSize.y * 3 + j + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i3) / PIXELS_IN_METERS, cornerSize.y / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((minOverlaps.x + repeaterMinOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, (fullHeight - cornerSize.y + borders.w) / PIXELS_IN_METERS, -0.02f);

            i++;
            i3 -= borderSize.x;
        }

        //corners
        spriteUV = new Vector4(5 + borderSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y + startOffset.y, 5 + borderSize.x + topBottomSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y * 2 + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, (fullHeight - topBottomSize.y + borders.w) / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(8 + borderSize.x + topBottomSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y + startOffset.y, 8 + borderSize.x + topBottomSize.x * 2 + startOffset.x, 8 + borderSize.y + topBottomSize.y * 2 + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3((fullWidth - topBottomSize.x + borders.z) / PIXELS_IN_METERS, (fullHeight - topBottomSize.y + borders.w) / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(5 + borderSize.x + startOffset.x, 5 + borderSize.y + startOffset.y, 5 + borderSize.x + topBottomSize.x + startOffset.x, 5 + borderSize.y + topBottomSize.y + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(8 + borderSize.x + topBottomSize.x + startOffset.x, 5 + borderSize.y + startOffset.y, 8 + borderSize.x + topBottomSize.x * 2 + startOffset.x, 5 + borderSize.y + topBottomSize.y + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3((fullWidth - topBottomSize.x + borders.z) / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.03f);

        return panel;
    }

    public SpriteBase CreateSmallPaperSprite(float _spriteWidth, float _spriteHeight)
    {
        // As CreatePaperSprite: one of the four atlas variants at random.
        return CreateSmallPaperSprite(_spriteWidth, _spriteHeight, UnityEngine.Random.Range(0, 4));
    }

    /// <summary>
    /// Same layout as CreatePaperSprite on a smaller atlas: 235-pixel quadrant offsets, 4-pixel
    /// fill insets, fill tiles up to 200 pixels, 13-pixel edges and corners, 3 more pixels of inset
    /// for edge strips, and no random edge variants.
    /// </summary>
    public SpriteBase CreateSmallPaperSprite(float _spriteWidth, float _spriteHeight, int _texture)
    {
        // Paper sprite is a special all-in-one function that renders a complete paper-type element as a single object.

        SpriteBase panel = CreateBlankSprite(_spriteWidth, _spriteHeight, false);
        panel.SetColor(new Color(1, 1, 1, 0), 0f);

        float fullWidth = _spriteWidth * PIXELS_IN_METERS;
        float fullHeight = _spriteHeight * PIXELS_IN_METERS;

        string pathToSprites;
        Vector2 startOffset = new Vector2();
        // Quadrants as in CreatePaperSprite: 0 gives (0,0), 1 gives (235,0), 2 gives (0,235) and 3
        // gives (235,235).
        if (_texture % 2 > 0)
        {
            startOffset.x += 235;
        }
        if (_texture > 1)
        {
            startOffset.y += 235;
        }

        //constants
        Vector4 borders = new Vector4(1, 1, 1, 1);
        Vector4 minOverlaps = new Vector4(4, 4, 4, 4);
        Vector2 borderSize = new Vector2(200, 200);
        Vector2 cornerSize = new Vector2(13, 13);
        Vector2 topBottomSize = new Vector2(13, 13);

        //variables
        Vector2 repeaterBorders = new Vector2();
        Vector2 repeaterMinOverlaps = new Vector2(3, 3);
        pathToSprites = "textures/UI/parchmentPanelAtlasSmall";

        Vector4 spriteUV;
        SpriteBase newSprite;
        int i;

        //big repeater
        int j = 0;
        // Example: a 4 × 2-unit panel is 120 × 60 pixels, so it gets one fill tile of 112 × 52
        // pixels, placed 4 pixels in.
        float j2 = fullHeight - minOverlaps.y - minOverlaps.w;
        while (j2 > 0)
        {
            i = 0;
            float i2 = fullWidth - minOverlaps.x - minOverlaps.z;
            while (i2 > 0)
            {
                spriteUV = new Vector4(borders.x + startOffset.x, borders.y + startOffset.y, borders.x + Mathf.Min(borderSize.x, i2) + startOffset.x, borders.y + Mathf.Min(borderSize.y, j2) + startOffset.y);
                newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i2) / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j2) / PIXELS_IN_METERS);
                panel.AddChild(newSprite);
                newSprite.transform.localPosition = new Vector3((minOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, (minOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.01f);
                i++;
                i2 -= borderSize.x;
            }
            j++;
            j2 -= borderSize.y;
        }

        //vertical edge repeaters
        j = 0;
        // For the same 60-pixel height, the side strips cover 60 − 8 − 6 = 46 pixels.
        float j3 = fullHeight - minOverlaps.y - minOverlaps.w - repeaterMinOverlaps.y * 2;
        while (j3 > 0)
        {
            i = 0;
            spriteUV = new Vector4(3 + borderSize.x + startOffset.x, borders.y + startOffset.y, 3 + borderSize.x + cornerSize.x + startOffset.x, borders.y + Mathf.Min(borderSize.y, j3) + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, cornerSize.x / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j3) / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, (minOverlaps.y + repeaterMinOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.02f);

            i = 0;
            spriteUV = new Vector4(7 + borderSize.x + cornerSize.x + startOffset.x, borders.y + startOffset.y, 7 + borderSize.x + cornerSize.x * 2 + startOffset.x, borders.y + Mathf.Min(borderSize.y, j3) + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, cornerSize.x / PIXELS_IN_METERS, Mathf.Min(borderSize.y, j3) / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((fullWidth - cornerSize.x + borders.z) / PIXELS_IN_METERS, (minOverlaps.y + repeaterMinOverlaps.y + j * borderSize.y) / PIXELS_IN_METERS, -0.02f);

            j++;
            j3 -= borderSize.y;
        }
        //horizontal edge repeaters
        i = 0;
        float i3 = fullWidth - minOverlaps.x - minOverlaps.z - repeaterMinOverlaps.x * 2;
        while (i3 > 0)
        {
            j = 0;
            spriteUV = new Vector4(borders.x + startOffset.x, 3 + borderSize.y + startOffset.y, borders.x + Mathf.Min(borderSize.x, i3) + startOffset.x, 3 + borderSize.y + cornerSize.y + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i3) / PIXELS_IN_METERS, cornerSize.y / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((minOverlaps.x + repeaterMinOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.02f);

            j = 0;
            spriteUV = new Vector4(borders.x + startOffset.x, 8 + borderSize.y + cornerSize.y + startOffset.y, borders.x + Mathf.Min(borderSize.x, i3) + startOffset.x, 8 + borderSize.y + cornerSize.y * 2 + startOffset.y);
            newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Min(borderSize.x, i3) / PIXELS_IN_METERS, cornerSize.y / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3((minOverlaps.x + repeaterMinOverlaps.x + i * borderSize.x) / PIXELS_IN_METERS, (fullHeight - cornerSize.y + borders.w) / PIXELS_IN_METERS, -0.02f);

            i++;
            i3 -= borderSize.x;
        }

        //corners
        spriteUV = new Vector4(3 + borderSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y + startOffset.y, 3 + borderSize.x + topBottomSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y * 2 + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, (fullHeight - topBottomSize.y + borders.w) / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(7 + borderSize.x + topBottomSize.x + startOffset.x, 8 + borderSize.y + topBottomSize.y + startOffset.y, 7 + borderSize.x + topBottomSize.x * 2 + startOffset.x, 8 + borderSize.y + topBottomSize.y * 2 + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3((fullWidth - topBottomSize.x + borders.z) / PIXELS_IN_METERS, (fullHeight - topBottomSize.y + borders.w) / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(3 + borderSize.x + startOffset.x, 3 + borderSize.y + startOffset.y, 3 + borderSize.x + topBottomSize.x + startOffset.x, 3 + borderSize.y + topBottomSize.y + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(-borders.x / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.03f);

        spriteUV = new Vector4(7 + borderSize.x + topBottomSize.x + startOffset.x, 3 + borderSize.y + startOffset.y, 7 + borderSize.x + topBottomSize.x * 2 + startOffset.x, 3 + borderSize.y + topBottomSize.y + startOffset.y);
        newSprite = CreateSprite(pathToSprites, spriteUV, topBottomSize.y / PIXELS_IN_METERS, topBottomSize.x / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3((fullWidth - topBottomSize.x + borders.z) / PIXELS_IN_METERS, -borders.y / PIXELS_IN_METERS, -0.03f);

        return panel;
    }

    /// <summary>
    /// Stacks child sprites cut from one texture: the bottom slice at the base, repeats of the
    /// middle slice, and the top slice at the top, each at its own UV width. _overlaps.x and .y are
    /// pixels by which the middle run reaches under the bottom and top slices. Example: 300 pixels
    /// tall, with 40-pixel ends, a 100-pixel middle and overlaps of 5, gives heightLeft 230, so
    /// middle pieces of 100, 100 and 30 pixels at y 35, 135 and 235, with the top slice at 260.
    /// </summary>
    public SpriteBase CreateVerticalSprite(string _spriteSourceName, float _spriteWidth, float _spriteHeight, Vector4 _bottomUVs, Vector4 _middleUVs, Vector4 _topUVs, Vector2 _overlaps)
    {
        // create a tall sprite, based on 3 slices - a bottom, a top and a repeating middle

        SpriteBase panel = CreateBlankSprite(_spriteWidth, _spriteHeight, false);

        //construct some variables
        string pathToSprites = _spriteSourceName;
        panel.SetColor(new Color(1, 1, 1, 0), 0f);

        float fullWidth = _spriteWidth * PIXELS_IN_METERS;
        float fullHeight = _spriteHeight * PIXELS_IN_METERS;
        int i = 0;
        Vector4 spriteUV;
        SpriteBase newSprite;

        // Heights come from the UV rectangles, which are in pixels; Abs also accepts rectangles
        // given with y2 below y1.
        float bottomHeight = Mathf.Abs(_bottomUVs.w - _bottomUVs.y);
        float topHeight = Mathf.Abs(_topUVs.w - _topUVs.y);
        float middleHeight = Mathf.Abs(_middleUVs.w - _middleUVs.y);
        float heightLeft = fullHeight - topHeight - bottomHeight + _overlaps.x + _overlaps.y;
        while (heightLeft > 0)
        {
            spriteUV = new Vector4(_middleUVs.x, _middleUVs.y, _middleUVs.z, _middleUVs.w);
            if (heightLeft < middleHeight)
            {
                _middleUVs.w = _middleUVs.y + heightLeft;
            }
            newSprite = CreateSprite(pathToSprites, spriteUV, Mathf.Abs(_middleUVs.x - _middleUVs.z) / PIXELS_IN_METERS, Mathf.Min(middleHeight, heightLeft) / PIXELS_IN_METERS);
            panel.AddChild(newSprite);
            // Pieces stack upward from the top of the bottom slice, shifted down by _overlaps.x.
            newSprite.transform.localPosition = new Vector3(0, ((i * middleHeight) + bottomHeight - _overlaps.x) / PIXELS_IN_METERS, -0.02f);
            i++;
            heightLeft -= middleHeight;
        }

        // The end slices are added after the middle, at z −0.03 against the middle's −0.02.
        newSprite = CreateSprite(pathToSprites, _bottomUVs, Mathf.Abs(_bottomUVs.z - _bottomUVs.x) / PIXELS_IN_METERS, bottomHeight / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(0, 0, -0.03f);
        newSprite = CreateSprite(pathToSprites, _topUVs, Mathf.Abs(_topUVs.z - _topUVs.x) / PIXELS_IN_METERS, topHeight / PIXELS_IN_METERS);
        panel.AddChild(newSprite);
        // The top slice starts its own height below the sprite's top, in world units.
        newSprite.transform.localPosition = new Vector3(0, _spriteHeight - (Mathf.Abs(_topUVs.w - _topUVs.y) / PIXELS_IN_METERS), -0.03f);

        return panel;
    }

    /// <summary>
    /// Wraps a caller-built mesh, such as one from CreateMeshPlane or CreateClockwisePlane, in a
    /// sprite with the path's plain material. The texture is loaded only to record its size.
    /// </summary>
    public SpriteBase CreateMeshSprite(string _spritePath, Mesh _mesh)
    {
        //get the Texture object that contains the correct image
        Texture2D texture = (Texture2D)GetTexture(_spritePath);

        SpriteBase grabbed = CreateNewSpriteBase(0f, 0f, false, false);

        MeshFilter spriteMesh = grabbed.GetComponent<MeshFilter>();
        // Assigning MeshFilter.mesh puts the given mesh on this object in place of the prefab's.
        spriteMesh.mesh = _mesh;

        grabbed.transform.localScale = new Vector3(1, 1, 1);
        grabbed.renderer.material = GetMaterial(_spritePath, 0f);

        grabbed.transform.position = new Vector3(-100, -100, 0);

        grabbed.textureWidth = texture.width;
        grabbed.textureHeight = texture.height;

        grabbed.textureName = _spritePath;

        return grabbed;
    }


    /// <summary>
    /// A coroutine that looks for
    /// &lt;dataPath&gt;/customTexture/&lt;customTextureFolder&gt;/&lt;path&gt;.png and, if the file
    /// exists, reads it with WWW and loads the image into the texture object passed in. Because the
    /// cached Texture2D is overwritten in place, materials already using it show the new image
    /// without being rebuilt. A missing file or a load error leaves the texture as it was.
    /// </summary>
    public IEnumerator LoadTextureFromDisk(string _texturePath, float _hueShift, Texture2D _texture)
    {
        FileInfo myFileInfo = new FileInfo(Application.dataPath + "/"+ "customTexture" + "/" + customTextureFolder + "/" + _texturePath + ".png");

        if (myFileInfo.Exists)
        {
            Debug.Log(myFileInfo.FullName);
            WWW textureFetch = new WWW("file://" + myFileInfo.FullName);
            yield return textureFetch;
            if (textureFetch.error == null)
            {
                textureFetch.LoadImageIntoTexture(_texture);
                if (_hueShift != 0f)
                {
                    _texture = HueRotator.ShiftTextureHue(_texture, _hueShift);
                }
            }
        }
    }
}
