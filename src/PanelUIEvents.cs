/// <summary>
/// Interface requests of single panels: the god menu's boon text, the item picked on the use-on
/// panel, the kingdom's gold display, and the start screen's profile deletion and new kingdom.
/// </summary>
public class UISetBoonDescription : GameEvent {

    public GodMenuPanel godPanel;
    public BoonInfo boonInfo;

    public UISetBoonDescription(GodMenuPanel _godPanel, BoonInfo _boonInfo) {
        godPanel = _godPanel;
        boonInfo = _boonInfo;
        storeEvent = false;
    }
}
public class UISetInventoryItemToUse : GameEvent {

    public InventoryItem item;

    public UISetInventoryItemToUse(InventoryItem _item) {
        item = _item;
        storeEvent = false;
    }
}
/// <summary>
/// The kingdom's gold changed to goldTotal; the panels showing it are refreshed.
/// </summary>
public class UIUpdateGoldDisplay : GameEvent {

    public int goldTotal;

    public UIUpdateGoldDisplay(int _goldTotal) {
        goldTotal = _goldTotal;
        storeEvent = false;
    }
}
public class UIConfirmProfileDelete : GameEvent {

    public string profileName;

    public UIConfirmProfileDelete(string _profileName) {
        profileName = _profileName;
        storeEvent = false;
    }
}
public class UIInitiateNewKingdom : GameEvent {

    public UIInitiateNewKingdom() {
        storeEvent = false;
    }
}
