/// <summary>
/// The inventory, using items and glyphs, and the selected-enemy panel's actions.
/// </summary>
public class InventoryAddItemEvent : GameEvent {
    
    public PlayerObject player;
    public InventoryItem item;
    /// <summary>
    /// Set by the inventory handler once the item is in.
    /// </summary>
    public bool success;
    
    public InventoryAddItemEvent(PlayerObject _player, InventoryItem _item) {
        player = _player;
        item = _item;
        success = false;
    }
}
/// <summary>
/// Adds an item again that was taken out (it keeps its charges and state).
/// </summary>
public class InventoryReAddItemEvent : GameEvent {
    
    public PlayerObject player;
    public InventoryItem item;
    
    public InventoryReAddItemEvent(PlayerObject _player, InventoryItem _item) {
        player = _player;
        item = _item;
    }
}
public class InventoryRemoveItemEvent : GameEvent {
    
    public PlayerObject player;
    public InventoryItem item;
    
    public InventoryRemoveItemEvent(PlayerObject _player, InventoryItem _item) {
        player = _player;
        item = _item;
    }
}
/// <summary>
/// Asks to use the item in slot; a handler clears canUse to refuse.
/// </summary>
public class InventoryTryUseItemEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    public bool canUse;
    
    public InventoryTryUseItemEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
        canUse = true;
    }
}
public class InventoryUseItemEvent : GameEvent {
    
    public InventoryItem item;
    
    public InventoryUseItemEvent(InventoryItem _item) {
        item = _item;
    }
}
public class InventoryBeginClickItemEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    
    public InventoryBeginClickItemEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
    }
}
public class InventoryMouseOverItemEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    
    public InventoryMouseOverItemEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
public class InventoryMouseExitItemEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    
    public InventoryMouseExitItemEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
public class InventoryDragItemEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    
    public InventoryDragItemEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
/// <summary>
/// A dragged item was let go over slot (null when not over the inventory).
/// </summary>
public class InventoryDragReleaseEvent : GameEvent {
    
    public InventorySlot slot;
    public InventoryItem item;
    
    public InventoryDragReleaseEvent(InventorySlot _slot, InventoryItem _item) {
        slot = _slot;
        item = _item;
    }
}
public class InventoryDragReleaseAbortedEvent : GameEvent {
    
    public InventoryItem item;
    
    public InventoryDragReleaseAbortedEvent(InventoryItem _item) {
        item = _item;
    }
}
/// <summary>
/// Compares the shop's item with what the player carries.
/// </summary>
public class InventoryCompareEvent : GameEvent {
    
    public InventoryCompareEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Glyph load events: using the glyph arms it (GlyphItem builds them with itself).
/// </summary>
public class LoadBloodPowerGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadBloodPowerGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadDeathProtectionGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadDeathProtectionGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadFireballGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadFireballGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadKnockBackGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadKnockBackGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadPetrifyGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadPetrifyGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadPoisonGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadPoisonGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
public class LoadSwapGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    
    public LoadSwapGlyphEvent(GlyphItem _glyphItem) {
        glyphItem = _glyphItem;
    }
}
/// <summary>
/// The blood power glyph switched on (active) or off.
/// </summary>
public class ToggleBloodPowerGlyphEvent : GameEvent {
    
    public GlyphItem glyphItem;
    public bool active;
    
    public ToggleBloodPowerGlyphEvent(GlyphItem _glyphItem, bool _active) {
        glyphItem = _glyphItem;
        active = _active;
    }
}
/// <summary>
/// The compression seal used on an item: it becomes stackable.
/// </summary>
public class ShrinkItemEvent : GameEvent {
    
    public InventoryItem compressionSeal;
    public InventoryItem shrunkItem;
    
    public ShrinkItemEvent(InventoryItem _compressionSeal, InventoryItem _shrunkItem) {
        compressionSeal = _compressionSeal;
        shrunkItem = _shrunkItem;
    }
}
public class TransmuteItemEvent : GameEvent {
    
    public InventoryItem transmutationSeal;
    public InventoryItem transmuteItem;
    
    public TransmuteItemEvent(InventoryItem _transmutationSeal, InventoryItem _transmuteItem) {
        transmutationSeal = _transmutationSeal;
        transmuteItem = _transmuteItem;
    }
}
public class TransmuteWallEvent : GameEvent {
    
    public InventoryItem transmutationSeal;
    public GridLevel grid;
    public int gridX;
    public int gridY;
    
    public TransmuteWallEvent(InventoryItem _transmutationSeal, GridLevel _grid, int _gridX, int _gridY) {
        transmutationSeal = _transmutationSeal;
        grid = _grid;
        gridX = _gridX;
        gridY = _gridY;
    }
}
public class TranslocateItemEvent : GameEvent {
    
    public InventoryItem translocationSeal;
    public ShopInteraction shop;
    
    public TranslocateItemEvent(InventoryItem _translocationSeal, ShopInteraction _shop) {
        translocationSeal = _translocationSeal;
        shop = _shop;
    }
}
/// <summary>
/// Sets what the selected-enemy panel's action button does: attack, or use item.
/// </summary>
public class SetEnemyPanelActionEvent : GameEvent {
    
    public EnemyPanelInteractionType interactionType;
    public InventoryItem item;
    
    public SetEnemyPanelActionEvent(EnemyPanelInteractionType _interactionType) : this(_interactionType, null) {
    }
    public SetEnemyPanelActionEvent(EnemyPanelInteractionType _interactionType, InventoryItem _item) {
        interactionType = _interactionType;
        item = _item;
    }
}
/// <summary>
/// Adds an action to the panel's list of last used ones.
/// </summary>
public class SetEnemyQuickUseEvent : GameEvent {
    
    public SetEnemyPanelActionEvent addedEvent;
    
    public SetEnemyQuickUseEvent(SetEnemyPanelActionEvent _addedEvent) {
        addedEvent = _addedEvent;
    }
}
public class HideEnemyDrawerEvent : GameEvent {
    
    public bool hide;
    
    public HideEnemyDrawerEvent(bool _hide) {
        hide = _hide;
        storeEvent = false;
    }
}
public class SetEnemyDrawerEvent : GameEvent {
    
    public bool showing;
    
    public SetEnemyDrawerEvent(bool _showing) {
        showing = _showing;
        storeEvent = false;
    }
}
public class ToggleEnemyDrawerEvent : GameEvent {
    
    public ToggleEnemyDrawerEvent() {
        storeEvent = false;
    }
}
public class ToggleQuickUseVisibleEvent : GameEvent {
    
    public ToggleQuickUseVisibleEvent() {
        storeEvent = false;
    }
}
public class LockEnemySelectedPanelEvent : GameEvent {
    
    public LockEnemySelectedPanelEvent() {
        storeEvent = false;
    }
}
public class CloseSelectedPanelEvent : GameEvent {
    
    public CloseSelectedPanelEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// The selected-enemy panel's action button, pressed.
/// </summary>
public class PlayerInteractPanelEvent : GameEvent {
    
    public EnemySelectedInfoPanel panel;
    
    public PlayerInteractPanelEvent(EnemySelectedInfoPanel _panel) {
        panel = _panel;
    }
}
/// <summary>
/// A click on the selected enemy raised by the game, as if the player clicked it.
/// </summary>
public class SelectedEnemySpoofClickEvent : GameEvent {
    
    public SelectedEnemySpoofClickEvent() {
    }
}
/// <summary>
/// Radial menu buttons around the selected enemy; item is the item a button uses, or null.
/// </summary>
public class RadialButtonClickEvent : GameEvent {
    
    public RadialMenuButton button;
    public InventoryItem item;
    
    public RadialButtonClickEvent(RadialMenuButton _button) : this(_button, null) {
    }
    public RadialButtonClickEvent(RadialMenuButton _button, InventoryItem _item) {
        button = _button;
        item = _item;
    }
}
public class RadialButtonClickEndEvent : GameEvent {
    
    public RadialButtonClickEndEvent() {
    }
}
public class RadialButtonMouseOverEvent : GameEvent {
    
    public RadialMenuButton button;
    public InventoryItem item;
    
    public RadialButtonMouseOverEvent(RadialMenuButton _button) : this(_button, null) {
    }
    public RadialButtonMouseOverEvent(RadialMenuButton _button, InventoryItem _item) {
        button = _button;
        item = _item;
        storeEvent = false;
    }
}
public class RadialButtonMouseOutEvent : GameEvent {
    
    public RadialButtonMouseOutEvent() {
        storeEvent = false;
    }
}
public class RadialCancelSpoofClickEvent : GameEvent {
    
    public RadialCancelSpoofClickEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Switches the selected-enemy panel between its attack and its item view.
/// </summary>
public class UISelectedEnemyInteractSwitchEvent : GameEvent {
    
    public bool showItems;
    
    public UISelectedEnemyInteractSwitchEvent(bool _showItems) {
        showItems = _showItems;
        storeEvent = false;
    }
}
public class UISelectedEnemyItemMouseOverEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public InventoryItem item;
    
    public UISelectedEnemyItemMouseOverEvent(PlayerObject _player, EnemyBase _enemy, InventoryItem _item) {
        player = _player;
        enemy = _enemy;
        item = _item;
        storeEvent = false;
    }
}
