/// <summary>
/// The selection handler of the old enemy selection panel: the current selection handler, plus
/// the panel's hotkey setting and the item last chosen to use on the enemy (cleared once used).
/// </summary>
public class LastEnemySelectionHandler_old : LastEnemySelectionHandler
{
    public bool keyboardSupport;

    public InventoryItem lastItem;

    public LastEnemySelectionHandler_old()
    {
        keyboardSupport = false;
        lastItem = null;
    }
}
