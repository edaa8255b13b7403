/// <summary>
/// Targeting for the wall blast glyph: a click on a revealed wall spends the mana with
/// WallBlastGlyphCastEvent as the success (GlyphEffectHandler removes the walls). A click off the
/// grid, a right click or another item cancels; the previous click handler comes back on removal.
/// </summary>
public class WallBlastClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public WallBlastClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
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

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int xPos = _event.mousePos.x;
        int yPos = _event.mousePos.y;
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        if (grid.InBounds(xPos, yPos))
        {
            if (grid.IsRevealed(xPos, yPos) && grid.IsWall(xPos, yPos))
            {
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                                                         new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(xPos, yPos)),
                                                         new NotEnoughManaEvent(GameManager.player, glyph)));
                RemoveHandler();
            }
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

    public virtual void ProcessGameEvent(OffGridClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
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
