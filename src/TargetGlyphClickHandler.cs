/// <summary>
/// Shared targeting for the glyphs cast on one block (an enemy or a wall): a click inside the grid
/// goes to ClickOn; a click off the grid, a right click or another item cancels. The previous click
/// handler comes back on removal.
/// </summary>
public class TargetGlyphClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public TargetGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
        typeList.Add(typeof(OffGridClickEvent));
        typeList.Add(typeof(RemoveClickHandlerEvent));
    }

    /// <summary>
    /// A click on the block at _x, _y of the grid: the glyph's own target test and cast.
    /// </summary>
    protected virtual void ClickOn(GridLevel _grid, int _x, int _y)
    {
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int xPos = _event.mousePos.x;
        int yPos = _event.mousePos.y;
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        if (grid.InBounds(xPos, yPos))
        {
            ClickOn(grid, xPos, yPos);
        }
        else
        {
            RemoveHandler();
        }

        if (GameManager.interfaceManager.ItemDragIsHappening)
        {
            RemoveHandler();
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;
        interfaceManager.pathManager.GeneratePath(GameManager.player.GridPosX, GameManager.player.GridPosY);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public override void RemoveHandler()
    {
        // Removal can be asked for twice in one click; only the first puts the old handler back.
        if (EventManager.GetHandlerByType(GetType()) != this)
        {
            return;
        }
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        GameManager.interfaceManager.ItemDragIsHappening = false;
    }
}
