using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kingdom screen events: setting up a run, the building and map panels, lockers and vetoes,
/// toasts and the advisor. None of these is kept in the kingdom's save history.
/// </summary>
public class AnimBuildingBuildEvent : GameEvent {
    
    public float delay;
    public LayerPanelBase panel;
    public string layerButtonName;
    public Vector3 position;
    /// <summary>
    /// Set by the bazaar, which builds with its own animation.
    /// </summary>
    public bool bazaar;
    
    public AnimBuildingBuildEvent(float _delay, LayerPanelBase _panel, string _layerButtonName, Vector3 _position) {
        delay = _delay;
        panel = _panel;
        layerButtonName = _layerButtonName;
        position = _position;
        storeEvent = false;
    }
}
public class AnimBuildingDestroyEvent : GameEvent {
    
    public float delay;
    public LayerPanelBase panel;
    public string layerButtonName;
    public Vector3 position;
    
    public AnimBuildingDestroyEvent(float _delay, LayerPanelBase _panel, string _layerButtonName, Vector3 _position) {
        delay = _delay;
        panel = _panel;
        layerButtonName = _layerButtonName;
        position = _position;
        storeEvent = false;
    }
}
/// <summary>
/// Animates the kingdom gold display towards the treasury's value.
/// </summary>
public class AnimKingdomGoldEvent : GameEvent {
    
    public AnimKingdomGoldEvent() {
        storeEvent = false;
    }
}
public class CancelDailyPrepEvent : GameEvent {
    
    public CancelDailyPrepEvent() {
    }
}
public class StartDailyEvent : GameEvent {
    
    public StartDailyEvent() {
    }
}
/// <summary>
/// A preparation in a daily run pool was clicked.
/// </summary>
public class ClickDailyPrepEvent : GameEvent {
    
    public int buttonIndex;
    public BuildingSlot prep;
    public DailyPreparationPool pool;
    
    public ClickDailyPrepEvent(int _buttonIndex, BuildingSlot _prep, DailyPreparationPool _pool) {
        buttonIndex = _buttonIndex;
        prep = _prep;
        pool = _pool;
    }
}
public class PrepTooltipShowWindowDailyEvent : GameEvent {
    
    public BuildingSlot prep;
    public PrepOverlayToggleButton button;
    public int buttonIndex;
    public DailyPreparationPool pool;
    
    public PrepTooltipShowWindowDailyEvent(BuildingSlot _prep, PrepOverlayToggleButton _button, int _buttonIndex, DailyPreparationPool _pool) {
        prep = _prep;
        button = _button;
        buttonIndex = _buttonIndex;
        pool = _pool;
    }
}
/// <summary>
/// Opens the tooltip window of a preparation button (used where there is no mouse to hover).
/// </summary>
public class PrepTooltipShowWindowEvent : GameEvent {
    
    public OccupiedSlot slot;
    public PrepOverlayToggleButton button;
    public BuildingBase building;
    public bool isPotion;
    
    public PrepTooltipShowWindowEvent(OccupiedSlot _slot, PrepOverlayToggleButton _button, BuildingBase _building, bool _isPotion) {
        slot = _slot;
        button = _button;
        building = _building;
        isPotion = _isPotion;
    }
}
public class SetPotionPrepEvent : GameEvent {
    
    public OccupiedSlot slot;
    public bool selected;
    
    public SetPotionPrepEvent(OccupiedSlot _slot, bool _selected) {
        slot = _slot;
        selected = _selected;
    }
}
public class RemovePrepEvent : GameEvent {
    
    public BuildingSlot prep;
    
    public RemovePrepEvent(BuildingSlot _prep) {
        prep = _prep;
    }
}
public class CheckRaceClassRestrictionEvent : GameEvent {
    
    public CheckRaceClassRestrictionEvent() {
    }
}
public class RaceChoiceEvent : GameEvent {
    
    public Type raceType;
    public string raceName;
    
    public RaceChoiceEvent(Type _raceType, string _raceName) {
        raceType = _raceType;
        raceName = _raceName;
    }
}
public class ClassChoiceEvent : GameEvent {
    
    public Type classType;
    public string className;
    
    public ClassChoiceEvent(Type _classType, string _className) {
        classType = _classType;
        className = _className;
    }
}
/// <summary>
/// Chooses the dungeon of the next run; isPuzzle marks a puzzle from the explorer guild.
/// </summary>
public class SetDungeonEvent : GameEvent {
    
    public DungeonBuilderBase dungeon;
    public string dungeonName;
    public bool isPuzzle;
    
    public SetDungeonEvent(DungeonBuilderBase _dungeon, string _dungeonName, bool _isPuzzle) {
        dungeon = _dungeon;
        dungeonName = _dungeonName;
        isPuzzle = _isPuzzle;
    }
}
public class SetQuestEvent : GameEvent {
    
    public QuestBase quest;
    public string questName;
    
    public SetQuestEvent(QuestBase _quest, string _questName) {
        quest = _quest;
        questName = _questName;
    }
}
public class SetPuzzlePackEvent : GameEvent {
    
    public List<PuzzleBase> puzzlePack;
    
    public SetPuzzlePackEvent(List<PuzzleBase> _puzzlePack) {
        puzzlePack = _puzzlePack;
    }
}
/// <summary>
/// Shows the puzzle that was just solved; carries the puzzle dungeon's type.
/// </summary>
public class UIShowCompletedPuzzleEvent : GameEvent {
    
    public Type puzzleDungeon;
    
    public UIShowCompletedPuzzleEvent(Type _puzzleDungeon) {
        puzzleDungeon = _puzzleDungeon;
    }
}
/// <summary>
/// autoAdvance turns moving on through the setup steps on or off; fromToggle marks the toggle
/// button itself, rather than a step button that switches it off.
/// </summary>
public class SetAutoAdvanceEvent : GameEvent {
    
    public bool autoAdvance;
    public bool fromToggle;
    
    public SetAutoAdvanceEvent(bool _autoAdvance, bool _fromToggle) {
        autoAdvance = _autoAdvance;
        fromToggle = _fromToggle;
    }
}
public class SetStateEvent : GameEvent {
    
    public KingdomState newState;
    
    public SetStateEvent(KingdomState _newState) {
        newState = _newState;
    }
}
public class GoPlayEvent : GameEvent {
    
    public GoPlayEvent() {
    }
}
public class RandomRunEvent : GameEvent {
    
    public RandomRunEvent() {
    }
}
public class ClearSetupEvent : GameEvent {
    
    public ClearSetupEvent() {
    }
}
public class MapEnteredEvent : GameEvent {
    
    public MapEnteredEvent() {
    }
}
public class RefreshKingdomPanelsEvent : GameEvent {
    
    public RefreshKingdomPanelsEvent() {
        storeEvent = false;
    }
}
public class UIShowKingdomEvent : GameEvent {
    
    public UIShowKingdomEvent() {
    }
}
public class UIShowMapEvent : GameEvent {
    
    public UIShowMapEvent() {
    }
}
public class UIShowBuildingPanelEvent : GameEvent {
    
    public BuildingBase building;
    
    public UIShowBuildingPanelEvent(BuildingBase _building) {
        building = _building;
    }
}
/// <summary>
/// Shows the info panel of a dungeon building; show is false to hide it again and immediate skips
/// the slide-in.
/// </summary>
public class ShowDungeonInfoEvent : GameEvent {
    
    public DungeonBuildingBase building;
    public bool show;
    public bool immediate;
    
    public ShowDungeonInfoEvent(DungeonBuildingBase _building, bool _show, bool _immediate) {
        building = _building;
        show = _show;
        immediate = _immediate;
    }
}
public class ShowQuestInfoEvent : GameEvent {
    
    public QuestBase quest;
    public bool show;
    public bool immediate;
    
    public ShowQuestInfoEvent(QuestBase _quest, bool _show, bool _immediate) {
        quest = _quest;
        show = _show;
        immediate = _immediate;
    }
}
public class HideDungeonInfoEvent : GameEvent {
    
    public HideDungeonInfoEvent() {
    }
}
public class HideExtraInfoEvent : GameEvent {
    
    public HideExtraInfoEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Highlights the dungeons where the hovered quest can be done.
/// </summary>
public class HighlightDungeonsEvent : GameEvent {
    
    public QuestBase quest;
    
    public HighlightDungeonsEvent(QuestBase _quest) {
        quest = _quest;
        storeEvent = false;
    }
}
/// <summary>
/// Highlights the quests that the hovered dungeon building serves.
/// </summary>
public class HighlightQuestEvent : GameEvent {
    
    public DungeonBuildingBase building;
    
    public HighlightQuestEvent(DungeonBuildingBase _building) {
        building = _building;
        storeEvent = false;
    }
}
/// <summary>
/// The badge view (true) or the class view (false) of the dungeon info panel.
/// </summary>
public class SwitchDungeonInfoEvent : GameEvent {
    
    public bool showBadges;
    
    public SwitchDungeonInfoEvent(bool _showBadges) {
        showBadges = _showBadges;
    }
}
/// <summary>
/// Turns the given layer flags of a layer set on or off.
/// </summary>
public class LayerFlagSetEvent : GameEvent {
    
    public LayerSet layerSet;
    public FlagsBase flags;
    public bool on;
    
    public LayerFlagSetEvent(LayerSet _layerSet, FlagsBase _flags, bool _on) {
        layerSet = _layerSet;
        flags = _flags;
        on = _on;
    }
}
public class LayerSetUpdateEvent : GameEvent {
    
    public LayerSet layerSet;
    
    public LayerSetUpdateEvent(LayerSet _layerSet) {
        layerSet = _layerSet;
    }
}
/// <summary>
/// Asks to confirm a choice; on yes, the event of eventType is built from eventArgs and sent.
/// </summary>
public class ConfirmChoiceEvent : GameEvent {
    
    public string message;
    public Type eventType;
    public object[] eventArgs;
    
    public ConfirmChoiceEvent(string _message, Type _eventType, object[] _eventArgs) {
        message = _message;
        eventType = _eventType;
        eventArgs = _eventArgs;
    }
}
/// <summary>
/// An item from the loot is being dragged with its button.
/// </summary>
public class DragLockerableItemEvent : GameEvent {
    
    public InventoryItem item;
    public PrepOverlayButton button;
    
    public DragLockerableItemEvent(InventoryItem _item, PrepOverlayButton _button) {
        item = _item;
        button = _button;
        storeEvent = false;
    }
}
/// <summary>
/// The dragged item was let go over a building's slot.
/// </summary>
public class DragSlotReleaseEvent : GameEvent {
    
    public BuildingBase building;
    public BuildingSlot slot;
    public InfoPanelBase panel;
    
    public DragSlotReleaseEvent(BuildingBase _building, BuildingSlot _slot, InfoPanelBase _panel) {
        building = _building;
        slot = _slot;
        panel = _panel;
    }
}
/// <summary>
/// The dragged item was let go over one of a building panel's veto buttons.
/// </summary>
public class DragVetoSlotReleaseEvent : GameEvent {
    
    public BuildingPanel_Base panel;
    public ButtonBase button;
    
    public DragVetoSlotReleaseEvent(BuildingPanel_Base _panel, ButtonBase _button) {
        panel = _panel;
        button = _button;
    }
}
/// <summary>
/// Puts the dragged item into a locker slot; replacedItem is what the slot held, or null.
/// </summary>
public class RealeaseOnLockerEvent : GameEvent {
    
    public int slotIndex;
    public InfoPanelBase panel;
    public InventoryItem replacedItem;
    
    public RealeaseOnLockerEvent(int _slotIndex, InfoPanelBase _panel, InventoryItem _replacedItem) {
        slotIndex = _slotIndex;
        panel = _panel;
        replacedItem = _replacedItem;
    }
}
public class RealeaseOnVetoSlotEvent : GameEvent {
    
    public int slotIndex;
    public InfoPanelBase panel;
    
    public RealeaseOnVetoSlotEvent(int _slotIndex, InfoPanelBase _panel) {
        slotIndex = _slotIndex;
        panel = _panel;
    }
}
public class LockerNotifyAchievementEvent : GameEvent {
    
    public LockerNotifyAchievementEvent() {
    }
}
public class LockerShowPanelEvent : GameEvent {
    
    public LockerShowPanelEvent() {
    }
}
/// <summary>
/// Takes one item of this type out of the loot brought back from the dungeon.
/// </summary>
public class RemoveFromLootEvent : GameEvent {
    
    public InventoryItem item;
    
    public RemoveFromLootEvent(InventoryItem _item) {
        item = _item;
    }
}
public class DungeonRunAttachEvent : GameEvent {
    
    public DungeonRunSaveData dungeonRun;
    
    public DungeonRunAttachEvent(DungeonRunSaveData _dungeonRun) {
        dungeonRun = _dungeonRun;
    }
}
public class DungeonRunQueueUploadEvent : GameEvent {
    
    public DungeonRunSaveData dungeonRun;
    
    public DungeonRunQueueUploadEvent(DungeonRunSaveData _dungeonRun) {
        dungeonRun = _dungeonRun;
    }
}
public class UIToastAddEvent : GameEvent {
    
    public InfoPanelBase toastPanel;
    
    public UIToastAddEvent(InfoPanelBase _toastPanel) {
        toastPanel = _toastPanel;
    }
}
/// <summary>
/// Sent when a toast has gone; toastPanel is the toast that was removed.
/// </summary>
public class UIToastRemoveEvent : GameEvent {
    
    public InfoPanelBase toastPanel;
    
    public UIToastRemoveEvent(InfoPanelBase _toastPanel) {
        toastPanel = _toastPanel;
    }
}
public class UIMoveTrophyToastEvent : GameEvent {
    
    public UIMoveTrophyToastEvent() {
    }
}
public class UISetClassButtonsGlowEvent : GameEvent {
    
    public UISetClassButtonsGlowEvent() {
        storeEvent = false;
    }
}
public class UISetPlayButtonGlowEvent : GameEvent {
    
    public UISetPlayButtonGlowEvent() {
        storeEvent = false;
    }
}
public class UISetRaceButtonsGlowEvent : GameEvent {
    
    public UISetRaceButtonsGlowEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Shows the advisor's hands panel: boxes to highlight, hand positions, the message and where it
/// goes. The panel closes on an event of closeEvent's type (null: only when the quest completes)
/// and then fires onCloseFireEventList; onShowFireEventList is fired when it is shown.
/// </summary>
public class UIShowAdvisorHandPanelEvent : GameEvent {
    
    public List<Vector4> highlights;
    public List<Vector3> arrows;
    public string message;
    public Vector3 messagePos;
    public TypeWrapper closeEvent;
    public List<GameEvent> onCloseFireEventList;
    public TypeWrapper questType;
    public List<GameEvent> onShowFireEventList;
    
    public UIShowAdvisorHandPanelEvent(List<Vector4> _highlights, List<Vector3> _arrows, string _message, Vector3 _messagePos, TypeWrapper closeEvent, List<GameEvent> onOffEvent, TypeWrapper questType) {
        highlights = _highlights;
        arrows = _arrows;
        message = _message;
        messagePos = _messagePos;
        this.closeEvent = closeEvent;
        onCloseFireEventList = onOffEvent;
        this.questType = questType;
        onShowFireEventList = new List<GameEvent>();
    }
    /// <summary>
    /// With a single event to fire on close; a null event fires nothing.
    /// </summary>
    public UIShowAdvisorHandPanelEvent(List<Vector4> _highlights, List<Vector3> _arrows, string _message, Vector3 _messagePos, TypeWrapper closeEvent, GameEvent onOffEvent, TypeWrapper questType)
        : this(_highlights, _arrows, _message, _messagePos, closeEvent, new List<GameEvent>(), questType) {
        if (onOffEvent != null)
            onCloseFireEventList.Add(onOffEvent);
    }
}
