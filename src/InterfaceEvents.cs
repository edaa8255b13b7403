/*
 * Event payloads for the interface: each class only stores its constructor arguments in public
 * fields, for the handlers registered for its type, such as InterfaceHandler for the panel, popup,
 * tab and speech bubble events. Most constructors set storeEvent to false. UIShowMenuEvent,
 * ShareScoreEvent, ShowSharePanelEvent and HideSharePanelEvent leave it at whatever GameEvent
 * sets. Paired old and new values let a display see both ends of a change.
 */
using UnityEngine;

/// <summary>
/// Panels, popups, scrolling, sliders, tooltips and the player's stat displays.
/// </summary>
public class UIClosePanelEvent : GameEvent {
    
    /// <summary>
    /// InterfaceHandler unregisters this panel as a popup, destroys it and hides tooltips, in that
    /// order. A null panel is ignored.
    /// </summary>
    public InfoPanelBase panel;
    
    public UIClosePanelEvent(InfoPanelBase _panel) {
        panel = _panel;
        storeEvent = false;
    }
}
public class UIRefreshPanelEvent : GameEvent {
    
    public InfoPanelBase panel;
    
    public UIRefreshPanelEvent(InfoPanelBase _panel) {
        panel = _panel;
        storeEvent = false;
    }
}
/// <summary>
/// Carries no panel: InterfaceHandler refreshes the interface manager's panel stack instead.
/// </summary>
public class UIRefreshTabPanelsEvent : GameEvent {
    
    public UIRefreshTabPanelsEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Registers a popup: the screen behind fades to fadeAlpha, and the panel is put at depth when one
/// is given.
/// </summary>
public class UIRegisterPopupPanelEvent : GameEvent {
    
    public InfoPanelBase panel;
    /// <summary>
    /// Only the three-argument constructor sets this, so the depth of 0 left by the two-argument
    /// one is never applied.
    /// </summary>
    public bool hasDepth;
    public float depth;
    public float fadeAlpha;
    
    /// <summary>
    /// The overloads differ by one float: (panel, 0.5f) is a fade alpha only, while (panel, -5f,
    /// 0.5f) is a depth of -5 and then the fade.
    /// </summary>
    public UIRegisterPopupPanelEvent(InfoPanelBase _panel, float _fadeAlpha) {
        panel = _panel;
        hasDepth = false;
        fadeAlpha = _fadeAlpha;
        storeEvent = false;
    }
    public UIRegisterPopupPanelEvent(InfoPanelBase _panel, float _depth, float _fadeAlpha) {
        panel = _panel;
        hasDepth = true;
        // InterfaceHandler writes this as the panel's world z, keeping its x and y.
        depth = _depth;
        fadeAlpha = _fadeAlpha;
        storeEvent = false;
    }
}
public class UIUnregisterPopupPanelEvent : GameEvent {
    
    /// <summary>
    /// InterfaceHandler removes the panel from its popup list and clears registeredPopup without
    /// destroying the panel. A null panel is ignored.
    /// </summary>
    public InfoPanelBase panel;
    
    public UIUnregisterPopupPanelEvent(InfoPanelBase _panel) {
        panel = _panel;
        storeEvent = false;
    }
}
/// <summary>
/// Uses fadePanel, placed at position, as the fade behind the next popup instead of the usual one.
/// </summary>
public class UISetCustomFadePanelEvent : GameEvent {
    
    public SpriteBase fadePanel;
    public Vector2 position;
    
    public UISetCustomFadePanelEvent(SpriteBase _fadePanel, Vector2 _position) {
        fadePanel = _fadePanel;
        position = _position;
        storeEvent = false;
    }
}
public class UIChangeTabEvent : GameEvent {
    
    /// <summary>
    /// InterfaceHandler passes tab to this stack's ShowPanel.
    /// </summary>
    public TabbedPanelStack panelStack;
    public int tab;
    public bool immediate;
    
    public UIChangeTabEvent(TabbedPanelStack _panelStack, int _tab, bool _immediate) {
        panelStack = _panelStack;
        tab = _tab;
        immediate = _immediate;
        storeEvent = false;
    }
}
public class UIScrollEvent : GameEvent {
    
    public ScrollingGroup group;
    public int amount;
    
    public UIScrollEvent(ScrollingGroup _group, int _amount) {
        group = _group;
        amount = _amount;
        storeEvent = false;
    }
}
public class ScrollbarMouseEvent : GameEvent {
    
    public ScrollingGroup parent;
    public bool clickDown;
    
    public ScrollbarMouseEvent(ScrollingGroup _parent, bool _clickDown) {
        parent = _parent;
        clickDown = _clickDown;
        storeEvent = false;
    }
}
public class SlideChangeEvent : GameEvent {
    
    public SlideSelector parent;
    public int change;
    
    public SlideChangeEvent(SlideSelector _parent, int _change) {
        parent = _parent;
        change = _change;
        storeEvent = false;
    }
}
public class SlideScrollEvent : GameEvent {
    
    public SlideSelector parent;
    public bool clickDown;
    
    public SlideScrollEvent(SlideSelector _parent, bool _clickDown) {
        parent = _parent;
        clickDown = _clickDown;
        storeEvent = false;
    }
}
public class DragSliderEvent : GameEvent {
    
    public Slider slider;
    public bool dragging;
    
    public DragSliderEvent(Slider _slider, bool _dragging) {
        slider = _slider;
        dragging = _dragging;
        storeEvent = false;
    }
}
public class ToggleGroupClickEvent : GameEvent {
    
    public ToggleButtonGroup group;
    public ToggleButton button;
    
    public ToggleGroupClickEvent(ToggleButtonGroup _group, ToggleButton _button) {
        group = _group;
        button = _button;
        storeEvent = false;
    }
}
public class ShowMouseOverButtonEvent : GameEvent {
    
    /// <summary>
    /// A plain text tooltip; ShowWindowTooltipEvent below carries a WindowTooltip object instead.
    /// </summary>
    public string tooltip;
    public ButtonBase button;
    
    public ShowMouseOverButtonEvent(string _tooltip, ButtonBase _button) {
        tooltip = _tooltip;
        button = _button;
        storeEvent = false;
    }
}
public class HideMouseOverButtonEvent : GameEvent {
    
    public HideMouseOverButtonEvent() {
        storeEvent = false;
    }
}
public class ShowWindowTooltipEvent : GameEvent {
    
    public WindowTooltip tooltip;
    public ButtonBase button;
    
    public ShowWindowTooltipEvent(WindowTooltip _tooltip, ButtonBase _button) {
        tooltip = _tooltip;
        button = _button;
        storeEvent = false;
    }
}
public class UIShowItemInfoPanelEvent : GameEvent {
    
    /// <summary>
    /// The item whose details the info panel shows.
    /// </summary>
    public InventoryItem item;
    
    public UIShowItemInfoPanelEvent(InventoryItem _item) {
        item = _item;
        storeEvent = false;
    }
}
public class UIHideItemInfoPanelEvent : GameEvent {
    
    public UIHideItemInfoPanelEvent() {
        storeEvent = false;
    }
}
public class UIAnimationEndedEvent : GameEvent {
    
    public UIAnimationEndedEvent() {
        storeEvent = false;
    }
}
public class UIClearGridSelectorEvent : GameEvent {
    
    public UIClearGridSelectorEvent() {
        storeEvent = false;
    }
}
public class UIadvanceSpeechBubbleEvent : GameEvent {
    
    /// <summary>
    /// InterfaceHandler increments this panel's messageIndex and then refreshes it, so the bubble
    /// redraws with the next message. A null panel is ignored.
    /// </summary>
    public SpeechBubblePanel panel;
    
    public UIadvanceSpeechBubbleEvent(SpeechBubblePanel _panel) {
        panel = _panel;
        storeEvent = false;
    }
}
public class UIShowSignSpeechBubbleEvent : GameEvent {
    
    public SignpostPanel panel;
    
    public UIShowSignSpeechBubbleEvent(SignpostPanel _panel) {
        panel = _panel;
        storeEvent = false;
    }
}
/// <summary>
/// Shows a short message to the player.
/// </summary>
public class UIShowMessageEvent : GameEvent {
    
    public string message;
    
    public UIShowMessageEvent(string _message) {
        message = _message;
        storeEvent = false;
    }
}
/// <summary>
/// Opens the menu (the codex), at category when one is given.
/// </summary>
public class UIShowMenuEvent : GameEvent {
    
    /// <summary>
    /// The parameterless constructor stores the enum's zero value, so it can't be told apart from
    /// passing that member explicitly. Neither constructor touches storeEvent.
    /// </summary>
    public CodexCategoryEnum category;
    
    public UIShowMenuEvent() {
        category = default(CodexCategoryEnum);
    }
    public UIShowMenuEvent(CodexCategoryEnum _category) {
        category = _category;
    }
}
/// <summary>
/// The player's stat displays.
/// </summary>
public class UIPlayerDamageEvent : GameEvent {
    
    public PlayerObject player;
    
    /// <summary>
    /// Carries only the player, so a display must read the current values from it.
    /// </summary>
    public UIPlayerDamageEvent(PlayerObject _player) {
        player = _player;
        storeEvent = false;
    }
}
public class UIPlayerXPEvent : GameEvent {
    
    public int oldExperience;
    public int newExperience;
    
    /// <summary>
    /// Both ends are carried: a gain from 40 to 55 arrives as 40 and 55, and the difference of 15
    /// is left to the display.
    /// </summary>
    public UIPlayerXPEvent(int _oldExperience, int _newExperience) {
        oldExperience = _oldExperience;
        newExperience = _newExperience;
        storeEvent = false;
    }
}
public class UIUpdatePlayerHealthEvent : GameEvent {
    
    public PlayerObject player;
    public int oldHealth;
    public int newHealth;
    
    /// <summary>
    /// As with experience, a hit taking health from 30 to 22 arrives as 30 and 22 together with the
    /// player.
    /// </summary>
    public UIUpdatePlayerHealthEvent(PlayerObject _player, int _oldHealth, int _newHealth) {
        player = _player;
        oldHealth = _oldHealth;
        newHealth = _newHealth;
        storeEvent = false;
    }
}
public class UIUpdatePlayerManaEvent : GameEvent {
    
    public PlayerObject player;
    public int oldMana;
    public int newMana;
    
    /// <summary>
    /// Mana follows the same pattern as health, with the player and both values.
    /// </summary>
    public UIUpdatePlayerManaEvent(PlayerObject _player, int _oldMana, int _newMana) {
        player = _player;
        oldMana = _oldMana;
        newMana = _newMana;
        storeEvent = false;
    }
}
public class UIUpdatePlayerConversionEvent : GameEvent {
    
    public PlayerObject player;
    
    public UIUpdatePlayerConversionEvent(PlayerObject _player) {
        player = _player;
        storeEvent = false;
    }
}
/// <summary>
/// Sets the hint shown in the setup panel.
/// </summary>
public class SetHintEvent : GameEvent {
    
    /// <summary>
    /// The hint to show, as a number.
    /// </summary>
    public int hint;
    
    public SetHintEvent(int _hint) {
        hint = _hint;
        storeEvent = false;
    }
}
/// <summary>
/// Shares the score: with a message only, or on a platform with a picture.
/// </summary>
public class ShareScoreEvent : GameEvent {
    
    /// <summary>
    /// The one-argument constructor leaves platform at its default and picture null, so only
    /// message is meaningful for that form.
    /// </summary>
    public SharePlatform platform;
    public string message;
    public Texture2D picture;
    
    public ShareScoreEvent(string _message) {
        message = _message;
    }
    /// <summary>
    /// Neither constructor sets storeEvent.
    /// </summary>
    public ShareScoreEvent(SharePlatform _platform, string _message, Texture2D _picture) {
        platform = _platform;
        message = _message;
        picture = _picture;
    }
}
public class ShowSharePanelEvent : GameEvent {
    
    /// <summary>
    /// Carries no data and leaves storeEvent as GameEvent sets it.
    /// </summary>
    public ShowSharePanelEvent() {
    }
}
public class HideSharePanelEvent : GameEvent {
    
    /// <summary>
    /// Carries no data and leaves storeEvent as GameEvent sets it, the same as the show event.
    /// </summary>
    public HideSharePanelEvent() {
    }
}
