using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kingdom's panels and animations: building panels, dungeon and quest info, the layer art,
/// confirmations, advisor hands and highlights, popups' covers, item details and the menu's
/// panels. While a building animation plays (WaitOnAnim) the popups that would cover it wait in
/// queuedUIEvents.
/// </summary>
public class KingdomInterfaceHandler : GameEventHandler
{
    // How long a building rises or falls.
    private const float buildAnimTime = 1.5f;

    public bool WaitOnAnim;
    public Queue<GameEvent> queuedUIEvents;

    private float animTimeLeft;

    // The popups up, newest last, each with its cover. Only the newest one's cover is out: just
    // behind it, it dims the kingdom and takes the clicks meant for what lies beneath.
    private List<InfoPanelBase> popups = new List<InfoPanelBase>();
    private List<SpriteBase> popupCovers = new List<SpriteBase>();

    // The item shown while the pointer rests on it (the witch's potions).
    private SpriteBase itemInfoFrame;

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
        typeList.Add(typeof(UIRegisterPopupPanelEvent));
        typeList.Add(typeof(UIUnregisterPopupPanelEvent));
        typeList.Add(typeof(UISetCustomFadePanelEvent));
        typeList.Add(typeof(UIShowItemInfoPanelEvent));
        typeList.Add(typeof(UIHideItemInfoPanelEvent));
        typeList.Add(typeof(UISetRaceButtonsGlowEvent));
        typeList.Add(typeof(UISetClassButtonsGlowEvent));
        typeList.Add(typeof(UISetPlayButtonGlowEvent));
        typeList.Add(typeof(UIAnimationEndedEvent));
    }

    /// <summary>
    /// Runs the building animation's clock; when it ends, the held popups come out in order.
    /// </summary>
    public void Tick(float _deltaTime)
    {
        // A popup closed by its own Destroy hands the cover to the one beneath.
        if (popups.Count > 0 && popups[popups.Count - 1] == null)
            RefreshPopupCovers();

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
    /// A new profile is made at the start screen: with no profile named, it opens on the new-profile panel.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowProfileCreatePanelEvent _event)
    {
        InfoCarrier.GetInfoCarrier().ProfileName = string.Empty;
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

    /// <summary>
    /// The animation waited on is over: the held popups come out.
    /// </summary>
    public virtual void ProcessGameEvent(UIAnimationEndedEvent _event)
    {
        animTimeLeft = 0f;
        Tick(0f);
    }

    /// <summary>
    /// A popup gets a dimmed cover over the whole screen, which takes the clicks meant for what
    /// lies beneath until the popup goes.
    /// </summary>
    public virtual void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
    {
        if (_event.panel == null)
            return;
        if (_event.hasDepth)
        {
            Vector3 position = _event.panel.transform.position;
            _event.panel.transform.position = new Vector3(position.x, position.y, _event.depth);
        }
        _event.panel.registeredPopup = true;
        RemovePopup(_event.panel);

        SpriteBase cover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40f, 40f);
        cover.SetColor(new Color(1f, 1f, 1f, _event.fadeAlpha), 0f);
        cover.gameObject.AddComponent(typeof(BoxCollider));
        cover.transform.position = new Vector3(-5f, -5f, 0f);
        popups.Add(_event.panel);
        popupCovers.Add(cover);
        RefreshPopupCovers();
    }

    /// <summary>
    /// The newest popup takes the given cover, at the given place, instead.
    /// </summary>
    public virtual void ProcessGameEvent(UISetCustomFadePanelEvent _event)
    {
        if (popups.Count == 0 || _event.fadePanel == null)
            return;

        int top = popups.Count - 1;
        popupCovers[top].Destroy();
        popupCovers[top] = _event.fadePanel;
        _event.fadePanel.transform.position = new Vector3(_event.position.x, _event.position.y, 0f);
        RefreshPopupCovers();
    }

    public virtual void ProcessGameEvent(UIUnregisterPopupPanelEvent _event)
    {
        if (_event.panel == null)
            return;
        _event.panel.registeredPopup = false;
        RemovePopup(_event.panel);
        RefreshPopupCovers();
    }

    private void RemovePopup(InfoPanelBase _panel)
    {
        int index = popups.IndexOf(_panel);
        if (index < 0)
            return;
        popupCovers[index].Destroy();
        popups.RemoveAt(index);
        popupCovers.RemoveAt(index);
    }

    /// <summary>
    /// The covers of popups destroyed go with them; the newest popup's cover is put just behind
    /// it, the others far behind everything.
    /// </summary>
    private void RefreshPopupCovers()
    {
        for (int i = popups.Count - 1; i >= 0; i--)
        {
            if (popups[i] == null)
            {
                popupCovers[i].Destroy();
                popups.RemoveAt(i);
                popupCovers.RemoveAt(i);
            }
        }
        for (int i = 0; i < popups.Count; i++)
        {
            bool top = i == popups.Count - 1;
            Vector3 position = popupCovers[i].transform.position;
            popupCovers[i].Visible = top;
            popupCovers[i].transform.position = new Vector3(position.x, position.y, top ? popups[i].transform.position.z + 0.5f : 100f);
        }
    }

    /// <summary>
    /// The item's details beside the kingdom, framed as the hero-setup panel frames them.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowItemInfoPanelEvent _event)
    {
        HideItemInfo();
        if (_event.item == null)
            return;

        itemInfoFrame = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333333f, 9.6f);
        ItemInfoPanel itemInfo = ItemInfoPanel.CreateNew(_event.item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
        itemInfoFrame.AddChild(itemInfo);
        itemInfo.RefreshPanel();
        itemInfo.transform.localPosition = new Vector3(0.7666667f, 3.0333333f, -0.1f);
        itemInfoFrame.transform.position = new Vector3(0.3f, 5f, -12f);
    }

    public virtual void ProcessGameEvent(UIHideItemInfoPanelEvent _event)
    {
        HideItemInfo();
    }

    private void HideItemInfo()
    {
        if (itemInfoFrame != null)
            itemInfoFrame.Destroy();
        itemInfoFrame = null;
    }

    /// <summary>
    /// The advisor's highlights while a race, then a class, then Play is chosen: each step lights
    /// its buttons and puts out those of the step before.
    /// </summary>
    public virtual void ProcessGameEvent(UISetRaceButtonsGlowEvent _event)
    {
        SetGroupGlow(KingdomManager.kingdom.RaceGroup, true);
    }

    public virtual void ProcessGameEvent(UISetClassButtonsGlowEvent _event)
    {
        SetGroupGlow(KingdomManager.kingdom.RaceGroup, false);
        SetGroupGlow(KingdomManager.kingdom.ClassGroup, true);
    }

    public virtual void ProcessGameEvent(UISetPlayButtonGlowEvent _event)
    {
        SetGroupGlow(KingdomManager.kingdom.ClassGroup, false);
        KingdomManager.interfaceManager.PlayButton.SetGlow(true);
    }

    private void SetGroupGlow(ToggleButtonGroup _group, bool _glow)
    {
        for (int i = 0; i < _group.Count; i++)
            _group.GetButton(i).SetGlow(_glow);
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
