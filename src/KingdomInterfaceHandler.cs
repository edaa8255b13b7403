using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kingdom's panels and animations: building panels, dungeon and quest info, the layer art,
/// confirmations, advisor hands and the menu's panels. While a building animation plays
/// (WaitOnAnim) the popups that would cover it wait in queuedUIEvents.
/// </summary>
public class KingdomInterfaceHandler : GameEventHandler
{
    // How long a building rises or falls.
    private const float buildAnimTime = 1.5f;

    public bool WaitOnAnim;
    public Queue<GameEvent> queuedUIEvents;

    private float animTimeLeft;

    public KingdomInterfaceHandler()
        : base((int)HandlerType.CommandHandler)
    {
        WaitOnAnim = false;
        queuedUIEvents = new Queue<GameEvent>();
        animTimeLeft = 0f;

        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(AnimBuildingBuildEvent));
        typeList.Add(typeof(AnimBuildingDestroyEvent));
        typeList.Add(typeof(UIShowBuildingPanelEvent));
        typeList.Add(typeof(ShowDungeonInfoEvent));
        typeList.Add(typeof(ShowQuestInfoEvent));
        typeList.Add(typeof(HideDungeonInfoEvent));
        typeList.Add(typeof(HideExtraInfoEvent));
        typeList.Add(typeof(HighlightDungeonsEvent));
        typeList.Add(typeof(HighlightQuestEvent));
        typeList.Add(typeof(LayerFlagSetEvent));
        typeList.Add(typeof(LayerSetUpdateEvent));
        typeList.Add(typeof(ConfirmChoiceEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIShowAdvisorHandPanelEvent));
        typeList.Add(typeof(BuildingSetGlowEvent));
        typeList.Add(typeof(UIShowCodexEvent));
        typeList.Add(typeof(UIShowSettingsEvent));
        typeList.Add(typeof(UIShowProfilesEvent));
        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowProfileCreatePanelEvent));
        typeList.Add(typeof(AnimKingdomGoldEvent));
        typeList.Add(typeof(UIUpdateGoldDisplay));
    }

    /// <summary>
    /// Runs the building animation's clock; when it ends, the held popups come out in order.
    /// </summary>
    public void Tick(float _deltaTime)
    {
        if (!WaitOnAnim)
            return;

        animTimeLeft -= _deltaTime;
        if (animTimeLeft > 0f)
            return;

        WaitOnAnim = false;
        while (queuedUIEvents.Count > 0)
            EventManager.AddEventAtEndOfQueue(queuedUIEvents.Dequeue());
    }

    private void StartAnimation(float _delay)
    {
        WaitOnAnim = true;
        animTimeLeft = Mathf.Max(animTimeLeft, _delay + buildAnimTime);
    }

    private bool Hold(GameEvent _event)
    {
        if (!WaitOnAnim)
            return false;
        queuedUIEvents.Enqueue(_event);
        return true;
    }

    /// <summary>
    /// A kingdom with nothing built yet (its tutorial) has only its dungeons: it stays on the map.
    /// </summary>
    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        if ((_event.newState == KingdomState.Building || _event.newState == KingdomState.Normal)
            && KingdomManager.kingdom.Buildings.Count == 0 && KingdomManager.kingdom.Dungeons.Count > 0)
            EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
    }

    public virtual void ProcessGameEvent(AnimBuildingBuildEvent _event)
    {
        StartAnimation(_event.delay);
    }

    public virtual void ProcessGameEvent(AnimBuildingDestroyEvent _event)
    {
        StartAnimation(_event.delay);
    }

    public virtual void ProcessGameEvent(UIShowBuildingPanelEvent _event)
    {
        if (_event.building == null || Hold(_event))
            return;

        // Only one building panel is open at a time.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            if (building != _event.building && building.BuildingPanel != null && building.BuildingPanel.Visible)
                building.ShowBuildingPanel();
        }
        _event.building.ShowBuildingPanel();
    }

    public virtual void ProcessGameEvent(ShowDungeonInfoEvent _event)
    {
        DungeonInfoPanel panel = KingdomManager.interfaceManager.DungeonInfoPanel;
        if (panel == null || _event.building == null)
            return;

        HideQuestInfo();
        if (_event.show)
        {
            panel.SetDungeonInfo(_event.building);
            panel.Visible = true;
            panel.transform.position = new Vector3(0.3f, 0.3f, -3f);
            if (KingdomManager.kingdom.CurrentState == KingdomState.Map)
                KingdomManager.interfaceManager.ShowChooseDungeon(_event.building);
        }
        else
        {
            panel.MoveOffScreen();
            KingdomManager.interfaceManager.ShowChooseDungeon(null);
        }
    }

    public virtual void ProcessGameEvent(ShowQuestInfoEvent _event)
    {
        QuestInfoPanel panel = KingdomManager.interfaceManager.QuestInfoPanel;
        if (panel == null || _event.quest == null)
            return;

        HideDungeonInfo();
        if (_event.show)
        {
            panel.SetQuestInfo(_event.quest);
            panel.Visible = true;
            panel.transform.position = new Vector3(0.3f, 0.3f, -3f);
        }
        else
        {
            panel.MoveOffScreen();
        }
    }

    public virtual void ProcessGameEvent(HideDungeonInfoEvent _event)
    {
        HideDungeonInfo();
        HideQuestInfo();
    }

    /// <summary>
    /// The hover highlights go off again.
    /// </summary>
    public virtual void ProcessGameEvent(HideExtraInfoEvent _event)
    {
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.BuildingButton != null)
                dungeon.BuildingButton.SetGlow(false);
        }
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (quest.QuestBuilding != null && quest.QuestBuilding.BuildingButton != null)
                quest.QuestBuilding.BuildingButton.SetGlow(false);
        }
    }

    /// <summary>
    /// Hovering a quest lights up the dungeons it can be done in.
    /// </summary>
    public virtual void ProcessGameEvent(HighlightDungeonsEvent _event)
    {
        List<System.Type> dungeons = KingdomManager.questManager.GetViableDungeons(_event.quest);
        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.BuildingButton != null && dungeons.Contains(dungeon.DungeonType))
                dungeon.BuildingButton.SetGlow(true);
        }
    }

    /// <summary>
    /// Hovering a dungeon lights up the quests that can be done there.
    /// </summary>
    public virtual void ProcessGameEvent(HighlightQuestEvent _event)
    {
        foreach (QuestBase quest in KingdomManager.questManager.GetViableQuests(_event.building))
        {
            if (quest.QuestBuilding != null && quest.QuestBuilding.BuildingButton != null)
                quest.QuestBuilding.BuildingButton.SetGlow(true);
        }
    }

    public virtual void ProcessGameEvent(LayerFlagSetEvent _event)
    {
        if (_event.layerSet != null && _event.flags != null)
            _event.layerSet.SetFlags(_event.flags, _event.on);
    }

    public virtual void ProcessGameEvent(LayerSetUpdateEvent _event)
    {
        if (_event.layerSet != null)
            _event.layerSet.UpdateLayers();
    }

    /// <summary>
    /// Asks before an action: OK fires the given event, cancel only closes.
    /// </summary>
    public virtual void ProcessGameEvent(ConfirmChoiceEvent _event)
    {
        if (Hold(_event))
            return;
        ConfirmationPanel.CreateNew(_event.message, _event.eventType, _event.eventArgs);
    }

    public virtual void ProcessGameEvent(UIClosePanelEvent _event)
    {
        if (_event.panel != null)
            _event.panel.Destroy();
    }

    /// <summary>
    /// Opens an advisor's pointing hands, unless a panel that must not be interrupted is open: its
    /// handler keeps the event for later.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowAdvisorHandPanelEvent _event)
    {
        if (EventManager.GetHandlerByType<PriorityPanelHandler>() != null || Hold(_event))
            return;

        AdvisorHandsPanel.CreateNew(_event.highlights, _event.arrows, _event.message, _event.messagePos,
            _event.closeEvent, _event.onCloseFireEventList, _event.questType);
        foreach (GameEvent onShow in _event.onShowFireEventList)
            EventManager.AddEvent(onShow);
    }

    public virtual void ProcessGameEvent(BuildingSetGlowEvent _event)
    {
        BuildingBase building = KingdomManager.kingdom.GetBuilding(_event.buildingType);
        if (building != null && building.BuildingButton != null)
            building.BuildingButton.SetGlow(_event.glowOn);

        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.GetType() == _event.buildingType && dungeon.BuildingButton != null)
            {
                dungeon.BuildingButton.SetGlow(_event.glowOn);
                // A dungeon glows to be picked, which is done in the map state.
                if (_event.glowOn && KingdomManager.kingdom.CurrentState != KingdomState.Map)
                    EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
            }
        }
    }

    // The codex opens on its contents page, as its page buttons open the others.
    public virtual void ProcessGameEvent(UIShowCodexEvent _event)
    {
        EventManager.AddEvent(new CodexSetPageEvent(CodexCategoryEnum.contents, 0));
    }

    public virtual void ProcessGameEvent(UIShowSettingsEvent _event)
    {
        SettingsPanel.CreateNew();
    }

    /// <summary>
    /// The profile list is read first; UIShowProfilePanelEvent brings it.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowProfilesEvent _event)
    {
        new FileIO().LoadProfileList();
    }

    public virtual void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        // In front of the kingdom's buttons, as the codex is.
        ProfilePanel panel = ProfilePanel.CreateNew(_event.profileNames);
        Vector3 position = panel.transform.position;
        panel.transform.position = new Vector3(position.x, position.y, -7.5f);
    }

    /// <summary>
    /// A new profile is made at the start screen.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowProfileCreatePanelEvent _event)
    {
        EventManager.AddEvent(new SwitchSceneEvent("StartupScene"));
    }

    public virtual void ProcessGameEvent(AnimKingdomGoldEvent _event)
    {
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(UIUpdateGoldDisplay _event)
    {
        KingdomManager.interfaceManager.RefreshPanels();
    }

    private void HideDungeonInfo()
    {
        DungeonInfoPanel panel = KingdomManager.interfaceManager.DungeonInfoPanel;
        if (panel != null)
            panel.MoveOffScreen();
        KingdomManager.interfaceManager.ShowChooseDungeon(null);
    }

    private void HideQuestInfo()
    {
        QuestInfoPanel panel = KingdomManager.interfaceManager.QuestInfoPanel;
        if (panel != null)
            panel.MoveOffScreen();
    }
}
