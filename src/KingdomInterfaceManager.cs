using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kingdom's screen: the kingdom and map layer panels, the connection status, the gold and the
/// menu of the kingdom's states, with the state panels (race and class choice, dungeon and quest
/// info). Only one of the two layer panels is on screen at a time.
/// </summary>
public class KingdomInterfaceManager : MonoBehaviour
{
    private LayerPanelBase kingdomPanel;
    private LayerPanelBase mainMapPanel;
    private ConnectionStatusPanel connStatusPanel;
    private VolumeStatusPanel volumeStatusPanel;
    private DungeonInfoPanel dungeonInfoPanel;
    private QuestInfoPanel questInfoPanel;
    private RaceChoicePanel raceChoicePanel;
    private RaceClassChoicePanel raceClassChoicePanel;

    private TextMeshBase goldText;
    private TextMeshBase stateText;
    private List<PaperTextButton> menuButtons = new List<PaperTextButton>();
    private PaperTextButton kingdomButton;
    private PaperTextButton mapButton;
    private PaperTextButton raceClassButton;
    private PaperTextButton prepButton;
    private PaperTextButton playButton;
    private PaperTextButton codexButton;
    private PaperTextButton settingsButton;
    private PaperTextButton profileButton;
    private PaperTextButton chooseButton;

    private bool showingMap;

    #region accessors
    public LayerPanelBase KingdomPanel
    {
        get { return kingdomPanel; }
    }

    public LayerPanelBase MainMapPanel
    {
        get { return mainMapPanel; }
    }

    public ConnectionStatusPanel ConnStatusPanel
    {
        get { return connStatusPanel; }
    }

    public DungeonInfoPanel DungeonInfoPanel
    {
        get { return dungeonInfoPanel; }
    }

    public QuestInfoPanel QuestInfoPanel
    {
        get { return questInfoPanel; }
    }

    public PaperTextButton PlayButton
    {
        get { return playButton; }
    }

    public bool ShowingMap
    {
        get { return showingMap; }
    }
    #endregion

    void Awake()
    {
        // The layer panels exist before any building is made: each building takes its panel in
        // its constructor.
        kingdomPanel = LayerPanelBase.CreateNew("KingdomPanel");
        mainMapPanel = LayerPanelBase.CreateNew("MainMapPanel");
        ShowMap(false);
    }

    /// <summary>
    /// Makes the kingdom's panels and its menu.
    /// </summary>
    public void CreatePanels()
    {
        connStatusPanel = ConnectionStatusPanel.CreateNew();
        volumeStatusPanel = VolumeStatusPanel.CreateNew();
        dungeonInfoPanel = DungeonInfoPanel.CreateNew();
        questInfoPanel = QuestInfoPanel.CreateNew();
        raceChoicePanel = RaceChoicePanel.CreateNew();
        raceClassChoicePanel = RaceClassChoicePanel.CreateNew();
        raceChoicePanel.SetState(KingdomState.DEFAULT);
        raceClassChoicePanel.SetState(KingdomState.DEFAULT);
        // The races are chosen along the top of the screen, where the advisor points.
        raceChoicePanel.transform.position = new Vector3(0f, 15.2f, raceChoicePanel.transform.position.z);

        TextManager textManager = TextManager.getTextManager();

        goldText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        goldText.DefaultColor = Color.yellow;
        goldText.transform.position = new Vector3(0.4f, 19.6f, -4f);

        stateText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        stateText.DefaultColor = Color.white;
        stateText.transform.position = new Vector3(8f, 19.6f, -4f);

        kingdomButton = AddMenuButton(textManager.GetText("Kingdom_menu_kingdom"), typeof(SetStateEvent), KingdomState.Building);
        mapButton = AddMenuButton(textManager.GetText("Kingdom_menu_map"), typeof(SetStateEvent), KingdomState.Map);
        raceClassButton = AddMenuButton(textManager.GetText("Kingdom_menu_raceClass"), typeof(SetStateEvent), KingdomState.RaceClassChoice);
        prepButton = AddMenuButton(textManager.GetText("Kingdom_menu_preparation"), typeof(SetStateEvent), KingdomState.Preparation);
        playButton = AddMenuButton(textManager.GetText("Kingdom_goplay_button"), typeof(GoPlayEvent));
        codexButton = AddMenuButton(textManager.GetText("Kingdom_menu_codex"), typeof(UIShowCodexEvent));
        settingsButton = AddMenuButton(textManager.GetText("Kingdom_menu_settings"), typeof(UIShowSettingsEvent));
        profileButton = AddMenuButton(textManager.GetText("Kingdom_menu_profiles"), typeof(UIShowProfilesEvent));

        // The menu runs down the right edge of the screen, behind the popups (the advisor's hands
        // lie at -1), whose covers take the clicks meant for it.
        Vector3 position = new Vector3(26.666666f - 4.6f, 18.4f, -0.9f);
        foreach (PaperTextButton button in menuButtons)
        {
            if (button == playButton)
                continue;
            button.transform.position = position;
            position -= new Vector3(0f, button.Height + 0.15f, 0f);
        }
        // Play, and the choice of the dungeon whose details are shown, sit at the bottom right.
        playButton.transform.position = new Vector3(26.666666f - 4.6f, 2.4f, -0.9f);
        chooseButton = PaperTextButton.CreateNew(4.4f, 1f, textManager.GetText("Kingdom_menu_chooseDungeon"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        ShowChooseDungeon(null);

        RefreshPanels();
    }

    private PaperTextButton AddMenuButton(string _text, System.Type _eventType, params object[] _args)
    {
        PaperTextButton button = PaperTextButton.CreateNew(4.4f, 1f, _text, PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        button.AddEvent(InputEventType.MouseRelease, _eventType, _args);
        menuButtons.Add(button);
        return button;
    }

    /// <summary>
    /// Offers the dungeon whose details are shown to be chosen; null takes the offer away.
    /// </summary>
    public void ShowChooseDungeon(DungeonBuildingBase _dungeon)
    {
        if (chooseButton == null)
            return;

        chooseButton.ClearAllEvents();
        if (_dungeon == null || _dungeon.Dungeon == null)
        {
            chooseButton.transform.position = new Vector3(-100f, -100f, -0.9f);
            return;
        }
        chooseButton.AddEvent(InputEventType.MouseRelease, typeof(SetDungeonEvent), _dungeon.Dungeon, _dungeon.Name, false);
        chooseButton.transform.position = new Vector3(26.666666f - 4.6f, 3.75f, -0.9f);
    }

    /// <summary>
    /// Puts the map or the kingdom on screen; the other is parked off it, unless the kingdom is
    /// kept with the map (its own dungeons are chosen there too).
    /// </summary>
    public void ShowMap(bool _map, bool _keepKingdom = false)
    {
        showingMap = _map;
        bool kingdom = !_map || _keepKingdom;
        if (kingdomPanel != null)
        {
            kingdomPanel.Visible = kingdom;
            kingdomPanel.transform.position = kingdom ? new Vector3(0f, 0f, 0f) : new Vector3(-100f, -100f, 0f);
        }
        if (mainMapPanel != null)
        {
            mainMapPanel.Visible = _map;
            mainMapPanel.transform.position = _map ? new Vector3(0f, 0f, 0f) : new Vector3(-100f, -100f, 0f);
        }
    }

    /// <summary>
    /// Updates the gold, the state and which menu entries can be used in the current state.
    /// </summary>
    public void RefreshPanels()
    {
        if (KingdomManager.kingdom == null || goldText == null)
            return;

        KingdomObject kingdom = KingdomManager.kingdom;
        TextManager textManager = TextManager.getTextManager();

        goldText.Text = string.Format(textManager.GetText("Kingdom_menu_gold"), kingdom.Gold, kingdom.GoldMax);
        stateText.Text = textManager.GetText("Kingdom_state_" + kingdom.CurrentState.ToString());

        bool hasGuild = KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl1))
            || KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl2))
            || KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl3))
            || KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_Tutorial));
        bool loading = InfoCarrier.GetInfoCarrier().IsLoading;
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        kingdomButton.ButtonEnabled = !loading;
        mapButton.ButtonEnabled = !loading && (hasGuild || kingdom.Dungeons.Count > 0);
        raceClassButton.ButtonEnabled = !loading && hasGuild && info.Dungeon != null;
        prepButton.ButtonEnabled = !loading && hasGuild && info.Dungeon != null && info.RaceChoice != null && info.ClassChoice != null;
        playButton.ButtonEnabled = !loading && info.Dungeon != null && info.RaceChoice != null && info.ClassChoice != null
            && kingdom.PreparationCost <= kingdom.Gold;
        codexButton.ButtonEnabled = !loading;
        settingsButton.ButtonEnabled = !loading;
        profileButton.ButtonEnabled = !loading;

        if (connStatusPanel != null)
            connStatusPanel.RefreshPanel();
    }

    /// <summary>
    /// Refreshes the open building panels (their slots or costs changed).
    /// </summary>
    public void RefreshBuildingPanels()
    {
        if (KingdomManager.kingdom == null)
            return;

        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building.BuildingPanel != null && building.BuildingPanel.Visible)
                building.BuildingPanel.RefreshPanel();
        }
        RefreshPanels();
    }

    /// <summary>
    /// Shows the state panels for a kingdom state.
    /// </summary>
    public void SetState(KingdomState _state)
    {
        // The kingdom's own dungeons (the starting ones) are chosen on the kingdom, with the map.
        bool kingdomDungeons = false;
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.BuildingButton != null && kingdomPanel != null && dungeon.BuildingButton.transform.parent == kingdomPanel.transform)
                kingdomDungeons = true;
        }
        ShowMap(_state == KingdomState.Map || _state == KingdomState.Outpost, kingdomDungeons);
        if (_state != KingdomState.Map)
            ShowChooseDungeon(null);

        // Choosing the dungeon, race and class puts the building panels away.
        if (_state == KingdomState.Map || _state == KingdomState.RaceClassChoice)
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                if (building.BuildingPanel != null && building.BuildingPanel.Visible)
                {
                    building.BuildingPanel.Visible = false;
                    building.BuildingPanel.MoveOffScreen();
                }
            }
        }

        if (raceChoicePanel != null)
            raceChoicePanel.SetState(_state);
        if (raceClassChoicePanel != null)
            raceClassChoicePanel.SetState(_state);

        RefreshPanels();
    }
}
