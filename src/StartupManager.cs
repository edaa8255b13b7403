using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of the startup scene: sets up the event manager and the startup handlers, makes the
/// panels the scene does not hold, and keeps the screen state every startup panel shows from.
/// </summary>
public class StartupManager : MonoBehaviour
{
    public static EventManager eventManager = null;
    public static InfoCarrier infoCarrier = null;

    private static StartupScreenStates currentState = StartupScreenStates.loading;
    // Set by SetState; the panels are refreshed once the frame's events have run.
    private static bool refreshPending = false;
    private static List<InfoPanelBase> panels = new List<InfoPanelBase>();

    // The scene objects that hold the named startup panels.
    private static readonly string[] scenePanelNames = new string[] { "ChooseProfilePanel", "CompareSavesPanel", "DeleteProfilePanel", "ErrorPanel", "ViewProfilePanel" };

    public static StartupScreenStates CurrentState
    {
        get { return currentState; }
    }

    /// <summary>
    /// Changes the screen; every startup panel refreshes at the end of the frame and shows itself
    /// only in the states it serves.
    /// </summary>
    public static void SetState(StartupScreenStates _state)
    {
        currentState = _state;
        refreshPending = true;
    }

    void Awake()
    {
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
        currentState = StartupScreenStates.loading;
        refreshPending = false;
        panels = new List<InfoPanelBase>();

        GameObject renderManager = new GameObject();
        renderManager.name = "RenderManager";
        renderManager.AddComponent(typeof(RenderManager));

        GameObject eventGO = new GameObject();
        eventGO.name = "EventManager";
        eventManager = (EventManager)eventGO.AddComponent(typeof(EventManager));

        // The music manager lives across scenes; the first startup makes it.
        if (MusicManager.GetMusicManager() == null)
        {
            GameObject musicGO = new GameObject();
            musicGO.name = "MusicManager";
            musicGO.AddComponent(typeof(MusicManager));
        }

        EventManager.AddHandler(new StartupInterfaceHandler());
        EventManager.AddHandler(new StartupSaveLoadHandler());
        EventManager.AddHandler(new LoginHandler());
        EventManager.AddHandler(new SceneHandler());
        EventManager.AddHandler(new DailyRunHandler());
        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new MouseOverHandler());

        // The panels the scene file does not hold are made here.
        panels.Add(CreatePanel<StartupPlayPanel>("PlayPanel"));
        panels.Add(CreatePanel<StartupLoginPanel>("LoginPanel"));
        panels.Add(CreatePanel<StartupNewProfilePanel>("NewProfilePanel"));
        panels.Add(CreatePanel<StartupWaitingPanel>("WaitingPanel"));
    }

    void Start()
    {
        foreach (string panelName in scenePanelNames)
        {
            GameObject panelGO = GameObject.Find(panelName);
            if (panelGO != null)
            {
                InfoPanelBase panel = panelGO.GetComponent<InfoPanelBase>();
                if (panel != null)
                    panels.Add(panel);
            }
        }

        // The profile list starts empty, so a first start with no profile goes on to creation.
        GameObject chooseGO = GameObject.Find("ChooseProfilePanel");
        if (chooseGO != null)
        {
            StartupChooseProfilePanel choosePanel = chooseGO.GetComponent<StartupChooseProfilePanel>();
            if (choosePanel != null && choosePanel.ProfileList == null)
                choosePanel.ProfileList = new List<string>();
        }

        // A restart names the profile to open (at first the last one played, read from "default");
        // the kingdom's "New profile" names none, and the new-profile panel opens.
        EventManager.AddEvent(new CheckSavedLoginEvent());
        if (string.IsNullOrEmpty(infoCarrier.ProfileName))
            EventManager.AddEvent(new UIShowProfileCreatePanelEvent());
        else
            EventManager.AddEvent(new LoadProfileEvent(infoCarrier.ProfileName));
    }

    void LateUpdate()
    {
        // A panel may change the state while refreshing (an empty profile list goes on to
        // creation), so refresh again until the state settles.
        int passes = 0;
        while (refreshPending && passes < 5)
        {
            refreshPending = false;
            passes++;
            foreach (InfoPanelBase panel in panels)
            {
                if (panel != null)
                    panel.RefreshPanel();
            }
        }
    }

    void OnDestroy()
    {
        // Others test eventManager to know whether the startup scene is running.
        eventManager = null;
    }

    public static StartupPlayPanel GetPlayPanel()
    {
        foreach (InfoPanelBase panel in panels)
        {
            StartupPlayPanel playPanel = panel as StartupPlayPanel;
            if (playPanel != null)
                return playPanel;
        }
        return null;
    }

    private static T CreatePanel<T>(string _name) where T : InfoPanelBase
    {
        GameObject panelGO = new GameObject();
        panelGO.name = _name;
        return panelGO.AddComponent<T>();
    }
}
