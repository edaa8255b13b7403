using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A kingdom building. Its constructor only fills in what the building is (name, art, cost, the
/// races, classes, enemies and glyphs it unlocks, its series); SetupBuilding puts it on the
/// kingdom panel once BuildingSpawnEvent has added it to the kingdom. Upgrade replaces it with the
/// next level of its series.
/// </summary>
public class BuildingBase
{
    protected LayerPanelBase parentPanel;
    protected ButtonBase buildingButton;
    protected BuildingPanel_Base buildingPanel;
    protected DDGameObject interestIndicator;
    protected DDGameObject upgradeIndicator;
    protected SpriteBase prepGrouping;
    protected TextMeshBase nameLabel;
    protected List<PrepOverlayToggleButton> prepButtons;
    protected List<PrepOverlayToggleButton> raceClassButtons;
    protected ToggleButtonGroup prepButtonsGroup;
    protected BuildingSlot currentPrep;

    protected string name;
    protected string layerButtonName;
    protected Vector3 overlayCenterPoint;
    protected Vector3 overlayOffset_preps;
    protected int spriteNum_Header;
    protected bool canUpgrade;
    protected int upgradeCost;
    protected bool demolished;
    // Cleared once the player has opened the building; a new building shows its interest marker.
    protected bool visited;

    protected List<Type> seriesBuildings;
    protected List<Type> possibleClassTypes;
    protected List<Type> classTypes;
    protected List<Type> raceTypes;
    protected Dictionary<Type, Type> raceClassTypes;
    protected List<Type> enemyTypes;
    protected List<Type> bossTypes;
    protected List<Type> glyphTypes;
    protected List<Type> slotTypes;
    protected List<BuildingSlot> slots;
    protected List<BuildingSlot> upgradeSlots;
    protected InventoryItemType salesInteractionTypes;

    protected FlagsBase flagsOn;
    protected FlagsBase flagsOff;

    // Spacing of the overlay buttons shown over the building in the preparation and race/class
    // states.
    private const float overlayCellSize = 4f / 3f;

    public BuildingBase(LayerPanelBase _parentPanel)
    {
        parentPanel = _parentPanel;

        name = string.Empty;
        layerButtonName = null;
        overlayCenterPoint = Vector3.zero;
        overlayOffset_preps = Vector3.zero;
        spriteNum_Header = 0;
        canUpgrade = false;
        upgradeCost = 0;
        demolished = false;
        visited = false;

        prepButtons = new List<PrepOverlayToggleButton>();
        raceClassButtons = new List<PrepOverlayToggleButton>();
        prepButtonsGroup = new ToggleButtonGroup();

        seriesBuildings = new List<Type>();
        possibleClassTypes = new List<Type>();
        classTypes = new List<Type>();
        raceTypes = new List<Type>();
        raceClassTypes = new Dictionary<Type, Type>();
        enemyTypes = new List<Type>();
        bossTypes = new List<Type>();
        glyphTypes = new List<Type>();
        slotTypes = new List<Type>();
        slots = new List<BuildingSlot>();
        upgradeSlots = new List<BuildingSlot>();
        salesInteractionTypes = (InventoryItemType)0;

        flagsOn = new FlagsBase();
        flagsOff = new FlagsBase();
    }

    #region accessors
    public string Name
    {
        get { return name; }
    }

    public string Title
    {
        get { return TextManager.Text(name + "_Title"); }
    }

    public string Description
    {
        get { return TextManager.Text(name + "_Description"); }
    }

    public int HeaderSpriteNumber
    {
        get { return spriteNum_Header; }
    }

    public bool CanUpgrade
    {
        get { return canUpgrade; }
        set { canUpgrade = value; }
    }

    public int UpgradeCost
    {
        get { return upgradeCost; }
    }

    public bool Demolished
    {
        get { return demolished; }
    }

    public ButtonBase BuildingButton
    {
        get { return buildingButton; }
    }

    public LayerPanelBase ParentPanel
    {
        get { return parentPanel; }
    }

    public List<BuildingSlot> Slots
    {
        get { return slots; }
    }

    public List<BuildingSlot> UpgradeSlots
    {
        get { return upgradeSlots; }
    }

    public List<Type> SeriesBuildings
    {
        get { return seriesBuildings; }
    }

    public List<Type> RaceTypes
    {
        get { return raceTypes; }
    }

    public List<Type> ClassTypes
    {
        get { return classTypes; }
    }

    public List<Type> PossibleClassTypes
    {
        get { return possibleClassTypes; }
    }

    public Dictionary<Type, Type> RaceClassTypes
    {
        get { return raceClassTypes; }
    }

    public List<Type> EnemyTypes
    {
        get { return enemyTypes; }
    }

    public List<Type> BossTypes
    {
        get { return bossTypes; }
    }

    public List<Type> GlyphTypes
    {
        get { return glyphTypes; }
    }

    public List<Type> SlotTypes
    {
        get { return slotTypes; }
    }

    public InventoryItemType SalesItemTypes
    {
        get { return salesInteractionTypes; }
    }

    /// <summary>
    /// The preparation chosen at this building for the next run, or null.
    /// </summary>
    public BuildingSlot CurrentPrep
    {
        get { return currentPrep; }
        set { currentPrep = value; }
    }

    public Vector3 OverlayCentrePoint
    {
        get { return overlayCenterPoint; }
    }

    public ToggleButtonGroup PrepButtonsGroup
    {
        get { return prepButtonsGroup; }
    }

    public BuildingPanel_Base BuildingPanel
    {
        get { return buildingPanel; }
    }
    #endregion

    #region setup
    /// <summary>
    /// Puts the building on its panel: art layers, slots, button, codex entries, shop pool and
    /// overlays, then the state overlay and the build animation. A demolished building is never
    /// set up again.
    /// </summary>
    public virtual void SetupBuilding()
    {
        if (demolished)
            return;

        // Buildings raised while a save replays have been seen before.
        visited = InfoCarrier.GetInfoCarrier().IsLoading;

        SetupLayers();
        SetupSlots();
        SetupButtons();
        SetupCodexEntries();
        AddShopPool();
        SetupPrepOverlayButtons();
        SetupRaceClassOverlayButtons();

        if (KingdomManager.kingdom.AllowedUpgrades.Contains(GetType()))
            canUpgrade = true;

        SetStateOverlay(KingdomManager.kingdom.CurrentState);
        FireBuildAnimation();
    }

    protected virtual void SetupLayers()
    {
        if (parentPanel == null)
            return;

        // Queued, so the flags apply in event order with the other layer changes.
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOn, true));
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOff, false));
    }

    /// <summary>
    /// Fills the preparation slots; each building adds its own after the base call.
    /// </summary>
    protected virtual void SetupSlots()
    {
        slots.Clear();
    }

    /// <summary>
    /// Takes the building's button from the panel's layer art (buildings without layer art make
    /// their own in the constructor), wires it to open the building panel and adds the interest
    /// and upgrade markers.
    /// </summary>
    protected virtual void SetupButtons()
    {
        if (layerButtonName != null && parentPanel != null && parentPanel.LayerSet != null)
        {
            ButtonBase layerButton = parentPanel.LayerSet.GetButton(layerButtonName) as ButtonBase;
            if (layerButton != null)
            {
                buildingButton = layerButton;
                buildingButton.name = "BuildingLayerButton_" + layerButtonName;
                buildingButton.collider.enabled = true;
                buildingButton.Visible = true;

                // A layer without art of its own sits at the panel's corner: the building is put
                // at its overlay point instead, with its name on it.
                Vector3 local = buildingButton.transform.localPosition;
                if (local.x == 0f && local.y == 0f && (overlayCenterPoint.x != 0f || overlayCenterPoint.y != 0f))
                {
                    buildingButton.transform.localPosition = new Vector3(overlayCenterPoint.x - buildingButton.Width / 2f,
                        overlayCenterPoint.y + 20f - buildingButton.Height / 2f, local.z);
                }
                if (nameLabel == null)
                {
                    nameLabel = TextMeshBase.CreateNew("fonts/DDCalli_15");
                    buildingButton.AddChild(nameLabel);
                }
                nameLabel.Text = Title;
                // Text hangs down from its position: the name is centred on the button.
                nameLabel.transform.localPosition = new Vector3(buildingButton.Width / 2f - nameLabel.Width / 2f, buildingButton.Height / 2f + nameLabel.Height / 2f, -0.1f);
            }
        }

        if (buildingButton == null)
            return;

        buildingButton.ClearAllEvents();
        buildingButton.AddEvent(InputEventType.MouseClick, typeof(UIShowBuildingPanelEvent), this);
        buildingButton.ToolTip = Title;

        ToggleButton toggle = buildingButton as ToggleButton;
        if (toggle != null)
            KingdomManager.kingdom.BuildingGroup.AddButton(toggle);

        if (interestIndicator == null)
        {
            interestIndicator = DDGameObject.CreateNew(1.1333333f, 1.1333333f);
            buildingButton.AddChild(interestIndicator);
            SpriteBase interestSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203f, 472f, 271f, 540f), 1.1333333f, 1.1333333f);
            interestIndicator.AddChild(interestSprite);
            interestSprite.transform.localPosition = Vector3.zero;
            interestIndicator.transform.localPosition = new Vector3(buildingButton.Width / 2f - 0.5666667f, buildingButton.Height - 0.5f, -0.2f);
        }

        if (upgradeIndicator == null)
        {
            upgradeIndicator = DDGameObject.CreateNew(1.1333333f, 1.1333333f);
            buildingButton.AddChild(upgradeIndicator);
            SpriteBase upgradeSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(416f, 472f, 484f, 540f), 1.1333333f, 1.1333333f);
            upgradeIndicator.AddChild(upgradeSprite);
            upgradeSprite.transform.localPosition = Vector3.zero;
            upgradeIndicator.transform.localPosition = new Vector3(buildingButton.Width / 2f + 0.1f, buildingButton.Height - 0.5f, -0.2f);
        }
    }

    /// <summary>
    /// Opens the codex pages of the races, classes, bosses and glyphs this building brings.
    /// </summary>
    protected virtual void SetupCodexEntries()
    {
        foreach (Type race in raceTypes)
            EventManager.AddEvent(new CodexAddEntryEvent(CodexHandler.RacePrefix + race.ToString()));
        foreach (Type playerClass in classTypes)
            EventManager.AddEvent(new CodexAddClassEntryEvent(playerClass.ToString()));
        foreach (Type boss in bossTypes)
            EventManager.AddEvent(new CodexAddBossEntryEvent(boss.ToString()));
        foreach (Type glyph in glyphTypes)
            EventManager.AddEvent(new CodexAddEntryEvent(CodexHandler.GlyphPrefix + glyph.ToString()));
    }

    /// <summary>
    /// Each building adds its items to the kingdom's shop pool before calling this; the base keeps
    /// each item type once.
    /// </summary>
    public virtual void AddShopPool()
    {
        List<Type> pool = KingdomManager.kingdom.ShopItems;
        List<Type> seen = new List<Type>();
        for (int i = 0; i < pool.Count; i++)
        {
            if (seen.Contains(pool[i]))
            {
                pool.RemoveAt(i);
                i--;
            }
            else
            {
                seen.Add(pool[i]);
            }
        }
    }

    /// <summary>
    /// One toggle per preparation slot, laid out around the building's overlay point and shown in
    /// the preparation state. Choosing one makes it the building's CurrentPrep.
    /// </summary>
    public virtual void SetupPrepOverlayButtons()
    {
        foreach (PrepOverlayToggleButton button in prepButtons)
        {
            if (button != null)
            {
                prepButtonsGroup.RemoveButton(button);
                button.Destroy();
            }
        }
        prepButtons = new List<PrepOverlayToggleButton>();

        if (buildingButton == null || slots.Count == 0)
            return;

        // Slots that are no preparation of their own (previews, reclaims, empty lockers) get no
        // button.
        List<BuildingSlot> choices = new List<BuildingSlot>();
        foreach (BuildingSlot slot in slots)
        {
            if (slot is LockerSlot_reclaim)
                continue;
            if ((slot is LockerSlot || slot is BackpackSlot) && slot.Item == null)
                continue;
            choices.Add(slot);
        }

        List<Vector3> positions = GetOverlayGrid(choices.Count, overlayOffset_preps);
        for (int i = 0; i < choices.Count; i++)
        {
            BuildingSlot slot = choices[i];
            PrepOverlayToggleButton button = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            buildingButton.AddChild(button);
            button.transform.localPosition = positions[i] - new Vector3(button.Width / 2f, button.Height / 2f, 0f);
            button.slotType = slot.GetType();
            if (slot.Item != null)
                button.itemType = slot.Item.GetType();
            button.Cost = slot.Cost;
            button.ToolTip = slot.ListText + "\n!#m#!" + slot.ToolTip;
            button.OverlayIcon = CreateSlotSprite(slot);
            button.AddEvent(MouseEventToggles.toggledOn, typeof(SetBuildingPrepEvent), this, slot, true);
            button.AddEvent(MouseEventToggles.toggledOff, typeof(SetBuildingPrepEvent), this, slot, false);
            button.Visible = false;

            prepButtonsGroup.AddButton(button);
            prepButtons.Add(button);
        }
    }

    /// <summary>
    /// One toggle per class (and race/class pair) this building unlocks, shown in the race/class
    /// state when races and classes are not picked on the collated panels.
    /// </summary>
    public virtual void SetupRaceClassOverlayButtons()
    {
        foreach (PrepOverlayToggleButton button in raceClassButtons)
        {
            if (button != null)
            {
                KingdomManager.kingdom.ClassGroup.RemoveButton(button);
                button.Destroy();
            }
        }
        raceClassButtons = new List<PrepOverlayToggleButton>();

        if (buildingButton == null || classTypes.Count == 0)
            return;

        List<Vector3> positions = GetOverlayGrid(classTypes.Count, Vector3.zero);
        for (int i = 0; i < classTypes.Count; i++)
        {
            PlayerClass playerClass = InstanceBuilder.Build(classTypes[i]) as PlayerClass;
            if (playerClass == null)
                continue;

            PrepOverlayToggleButton button = PrepOverlayToggleButton.CreateNew(PrepType.Class);
            buildingButton.AddChild(button);
            button.transform.localPosition = positions[i] - new Vector3(button.Width / 2f, button.Height / 2f, 0f);
            button.raceClassType = classTypes[i];
            button.ToolTip = playerClass.Name;
            button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(playerClass.SpriteNumber, 1f, 1f);
            button.AddEvent(InputEventType.MouseRelease, typeof(ClassChoiceEvent), classTypes[i], playerClass.Name);
            button.Visible = false;

            KingdomManager.kingdom.ClassGroup.AddButton(button);
            raceClassButtons.Add(button);
        }
    }
    #endregion

    #region state
    /// <summary>
    /// Shows the building for a kingdom state: its button works in the building states, its
    /// preparation toggles show in Preparation, its class toggles in RaceClassChoice, and the
    /// markers tell of an unseen building or an affordable upgrade.
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
        if (buildingButton == null)
            return;

        bool buildingState = kingdomStates == KingdomState.Normal || kingdomStates == KingdomState.Building
            || kingdomStates == KingdomState.DEFAULT || kingdomStates == KingdomState.Overview;

        if (KingdomManager.kingdom.AllowedUpgrades.Contains(GetType()))
            canUpgrade = true;

        buildingButton.ButtonEnabled = buildingState;

        if (interestIndicator != null)
            interestIndicator.Visible = buildingState && !visited;

        if (upgradeIndicator != null)
        {
            upgradeIndicator.Visible = buildingState && canUpgrade && KingdomManager.kingdom.Gold >= upgradeCost;
            if (!upgradeIndicator.Visible)
                upgradeIndicator.transform.localPosition = new Vector3(upgradeIndicator.transform.localPosition.x, upgradeIndicator.transform.localPosition.y, 2f);
            else
                upgradeIndicator.transform.localPosition = new Vector3(upgradeIndicator.transform.localPosition.x, upgradeIndicator.transform.localPosition.y, -0.2f);
        }

        bool showPreps = kingdomStates == KingdomState.Preparation;
        QuestBase activeQuest = InfoCarrier.GetInfoCarrier().ActiveQuest;
        foreach (PrepOverlayToggleButton button in prepButtons)
        {
            button.Visible = showPreps;
            button.transform.localPosition = new Vector3(button.transform.localPosition.x, button.transform.localPosition.y, showPreps ? -0.3f : 2f);
            if (!showPreps)
                continue;

            bool allowed = true;
            if (activeQuest != null && activeQuest.prepList.Count > 0)
            {
                // A banning quest lists the preparations it forbids; otherwise the only ones it
                // allows.
                if (activeQuest.prepListBan)
                    allowed = !activeQuest.prepList.Contains(button.slotType);
                else
                    allowed = activeQuest.prepList.Contains(button.slotType);
            }
            button.ButtonEnabled = allowed;
            button.ToggledOn = currentPrep != null && currentPrep.GetType() == button.slotType
                && (currentPrep.Item == null || currentPrep.Item.GetType() == button.itemType);
            button.Cost = button.cost;
            button.MouseOut();
        }

        // The monster races' pairings are gathered on the race/class panel; the classes stay here.
        bool showClasses = kingdomStates == KingdomState.RaceClassChoice;
        foreach (PrepOverlayToggleButton button in raceClassButtons)
        {
            button.Visible = showClasses;
            button.transform.localPosition = new Vector3(button.transform.localPosition.x, button.transform.localPosition.y, showClasses ? -0.3f : 2f);
            if (!showClasses)
                continue;

            bool allowed = true;
            if (activeQuest != null && activeQuest.classList.Count > 0)
                allowed = activeQuest.classList.Contains(button.raceClassType);
            button.ButtonEnabled = allowed;
            button.ToggledOn = InfoCarrier.GetInfoCarrier().ClassChoice == button.raceClassType;
            button.MouseOut();
        }
    }
    #endregion

    #region actions
    /// <summary>
    /// Pays for the upgrade and takes this level away; each level then spawns the next with
    /// BuildingSpawnEvent.
    /// </summary>
    public virtual void Upgrade()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
            EventManager.AddEvent(new AddKingdomGoldEvent(-upgradeCost));

        if (buildingPanel != null)
        {
            buildingPanel.Destroy();
            buildingPanel = null;
        }

        FireDestroyAnimation();
        Demolish();
        KingdomManager.kingdom.Buildings.Remove(this);

        EventManager.AddEvent(new BuildingUpgradeEvent(this));
    }

    /// <summary>
    /// Takes the building off its panel: its art layers go back, its overlays and markers go.
    /// </summary>
    public virtual void Demolish()
    {
        if (demolished)
            return;
        demolished = true;

        if (currentPrep != null)
            currentPrep = null;

        foreach (PrepOverlayToggleButton button in prepButtons)
        {
            if (button != null)
                button.Destroy();
        }
        prepButtons.Clear();

        foreach (PrepOverlayToggleButton button in raceClassButtons)
        {
            if (button != null)
                button.Destroy();
        }
        raceClassButtons.Clear();

        if (prepGrouping != null)
            prepGrouping.Destroy();
        if (interestIndicator != null)
            interestIndicator.Destroy();
        if (upgradeIndicator != null)
            upgradeIndicator.Destroy();
        if (nameLabel != null)
            nameLabel.Destroy();
        if (buildingPanel != null)
            buildingPanel.Destroy();

        if (buildingButton != null)
        {
            buildingButton.ClearAllEvents();
            ToggleButton toggle = buildingButton as ToggleButton;
            if (toggle != null && KingdomManager.KingdomExists)
                KingdomManager.kingdom.BuildingGroup.RemoveButton(toggle);
            // Layer art stays with the panel, hidden and out of the clicks until a building takes
            // it again; a building of its own button takes it away.
            if (layerButtonName == null)
                buildingButton.Destroy();
            else
            {
                buildingButton.collider.enabled = false;
                buildingButton.Visible = false;
            }
        }
    }

    protected virtual void CreateBuildingPanel()
    {
        buildingPanel = BuildingPanel_Base.CreateNew(this);
    }

    /// <summary>
    /// Opens the building's panel (making it the first time); _dontToggle keeps an open panel open.
    /// </summary>
    public virtual void ShowBuildingPanel(bool _dontToggle = false)
    {
        visited = true;
        if (interestIndicator != null)
            interestIndicator.Visible = false;

        if (buildingPanel == null)
        {
            CreateBuildingPanel();
            if (buildingPanel == null)
                return;
            buildingPanel.Visible = true;
            buildingPanel.RefreshPanel();
        }
        else if (buildingPanel.Visible && !_dontToggle)
        {
            buildingPanel.Visible = false;
            buildingPanel.MoveOffScreen();
            return;
        }
        else
        {
            buildingPanel.Visible = true;
            buildingPanel.RefreshPanel();
        }

        // The panel of a building with lockers is the locker panel.
        if (slots.Exists(_slot => _slot is LockerSlot))
            EventManager.AddEvent(new LockerShowPanelEvent());
    }

    public virtual void ShowHelpPanel()
    {
    }

    protected virtual void FireBuildAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading && buildingButton != null && parentPanel != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingBuildEvent(0.0f, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioBuildingEvent(0.0f));
            EventManager.AddEvent(new AudioWallBreakEvent(0.0f, false));
        }
    }

    protected virtual void FireDestroyAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading && buildingButton != null && parentPanel != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingDestroyEvent(0.0f, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioWallBreakEvent(0.0f, false));
        }
    }
    #endregion

    #region helpers
    /// <summary>
    /// Centres of a grid of _count overlay cells, three wide, around the overlay point in the
    /// button's own space. An unset overlay point means the middle of the button.
    /// </summary>
    protected List<Vector3> GetOverlayGrid(int _count, Vector3 _offset)
    {
        List<Vector3> positions = new List<Vector3>();
        if (_count <= 0 || buildingButton == null)
            return positions;

        Vector3 centre = overlayCenterPoint - buildingButton.transform.localPosition;
        centre.y += 20f;
        if (overlayCenterPoint.x == 0 && overlayCenterPoint.y == 0)
            centre = new Vector3(buildingButton.Width / 2f, buildingButton.Height / 2f, 0f);
        centre += _offset;
        centre.z = -0.3f;

        int columns = Mathf.Min(_count, 3);
        int rows = Mathf.CeilToInt((float)_count / 3f);
        float xOffset = overlayCellSize * columns / -2f + overlayCellSize / 2f;
        float yOffset = overlayCellSize * rows / -2f + overlayCellSize / 2f;

        for (int i = 0; i < _count; i++)
        {
            int x = i % 3;
            int y = i / 3;
            positions.Add(centre + new Vector3(x * overlayCellSize + xOffset, y * overlayCellSize + yOffset, 0f));
        }
        return positions;
    }

    public static SpriteBase CreateSlotSprite(BuildingSlot _slot)
    {
        if (_slot.GetSpritePath().Length > 0)
            return SpriteLoader.GetSpriteLoader().CreateSprite(_slot.GetSpritePath(), 30, 30, 1f, 1f);
        if (_slot.GetSpriteNumber() > -1)
            return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_slot.GetSpriteNumber(), 1f, 1f, _slot.GetHueShift());
        return SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
    }
    #endregion
}
