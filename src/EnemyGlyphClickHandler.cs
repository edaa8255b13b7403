/// <summary>
/// Shared targeting for the glyphs cast on one enemy (knock back, petrify, poison), like
/// FireballClickHandler: a click on a revealed enemy that can be attacked spends the mana with the
/// glyph's cast event as the success; a peaceful enemy is talked to instead; a click off the grid,
/// a right click or another item cancels. The previous click handler comes back on removal.
/// </summary>
public class EnemyGlyphClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public EnemyGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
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
    /// The cast event the glyph sends once its mana is paid.
    /// </summary>
    protected virtual GameEvent CreateCastEvent(EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return null;
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int xPos = _event.mousePos.x;
        int yPos = _event.mousePos.y;
        GridLevel grid = GameManager.gridManager.CurrentGrid;

        if (grid.InBounds(xPos, yPos))
        {
            if (grid.IsRevealed(xPos, yPos) && grid.IsEnemy(xPos, yPos))
            {
                EnemyBase enemy = grid.GetEnemy(xPos, yPos);
                if (GameManager.CanAttackEnemy(enemy))
                {
                    if (enemy.Effects.CheckEffect(typeof(PacifistEffect)))
                    {
                        ((PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect))).FireEvents();
                        RemoveHandler();
                    }
                    else if (!enemy.IsMagicImmune())
                    {
                        AttackInfoObject attackInfo = new AttackInfoObject(GameManager.player, enemy);
                        EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                                                                 CreateCastEvent(enemy, attackInfo),
                                                                 new NotEnoughManaEvent(GameManager.player, glyph)));
                        // The spell is spent or refused either way, so targeting ends here.
                        RemoveHandler();
                    }
                }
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
