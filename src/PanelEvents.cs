using System.Collections.Generic;

/// <summary>
/// Panels: the continue button of a showing toast.
/// </summary>
public class ToastNextPageEvent : GameEvent {

    public ToastPanelBase toast;

    public ToastNextPageEvent(ToastPanelBase _toast) {
        toast = _toast;
        storeEvent = false;
    }
}
/// <summary>
/// A potion picked in the potion shop's panel; it becomes the shop's item to buy.
/// </summary>
public class UIChoosePotionEvent : GameEvent {

    public PotionShopInteraction shop;
    public InventoryItem item;

    public UIChoosePotionEvent(PotionShopInteraction _shop, InventoryItem _item) {
        shop = _shop;
        item = _item;
        storeEvent = false;
    }
}
/// <summary>
/// The upgrade button of a building's panel.
/// </summary>
public class UIBuildingUpgradeEvent : GameEvent {

    public BuildingBase building;

    public UIBuildingUpgradeEvent(BuildingBase _building) {
        building = _building;
        storeEvent = false;
    }
}
/// <summary>
/// A puzzle picked in the explorers' list: its panel opens, with the pack it belongs to.
/// </summary>
public class UIShowPuzzleEvent : GameEvent {

    public BuildingPanel_Puzzles panel;
    public PuzzleBase puzzle;
    public List<PuzzleBase> puzzlePack;

    public UIShowPuzzleEvent(BuildingPanel_Puzzles _panel, PuzzleBase _puzzle, List<PuzzleBase> _puzzlePack) {
        panel = _panel;
        puzzle = _puzzle;
        puzzlePack = _puzzlePack;
        storeEvent = false;
    }
}
/// <summary>
/// A puzzle pack picked in the explorers' list; its puzzles are listed.
/// </summary>
public class UISelectPuzzlePackEvent : GameEvent {

    public BuildingPanel_Puzzles panel;
    public PuzzleBase pack;

    public UISelectPuzzlePackEvent(BuildingPanel_Puzzles _panel, PuzzleBase _pack) {
        panel = _panel;
        pack = _pack;
        storeEvent = false;
    }
}
