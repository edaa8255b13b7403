/// <summary>
/// Runs an aiming mode for a fireball glyph in place of a previous click handler. Hovering over the
/// grid builds a path to that cell. Clicking a revealed, attackable enemy moves the player along
/// that path and asks to spend the glyph's mana, with a FireballGlyphCastEvent on success and a
/// NotEnoughManaEvent otherwise. The cast event, right clicks, out-of-bounds clicks and item use or
/// drag all lead to RemoveHandler, which registers oldClickHandler again.
/// </summary>
public class FireballClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public FireballClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        EventManager.AddEvent(new AnimFireballLoadEvent());

        // Inherited double-click handling is dropped while aiming; the types added here send cast,
        // cancel and item events to the overloads below.
        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
        typeList.Add(typeof(OffGridClickEvent));

    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int xPos = _event.mousePos.x;
        int yPos = _event.mousePos.y;

        // A click out of bounds cancels aiming. Inside bounds, the cell must be revealed and the
        // path from the last MouseOverGridEvent must be valid.
        if (GameManager.gridManager.CurrentGrid.InBounds(xPos, yPos))
        {
            if (GameManager.gridManager.CurrentGrid.IsRevealed(xPos, yPos) && GameManager.interfaceManager.pathManager.IsValid)
            {
                if (GameManager.gridManager.CurrentGrid.IsEnemy(xPos, yPos))
                {
                    EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(xPos, yPos);

                    if (GameManager.CanAttackEnemy(enemy))
                    {
                        bool isPacified = enemy.Effects.CheckEffect(typeof(PacifistEffect));

                        // An enemy that is magic-immune but not pacified falls through both
                        // branches, so aiming stays active unless a drag is in progress.
                        if (!enemy.IsMagicImmune() && !isPacified)
                        {
                            // The move to the path's CurrentDestination is posted before the mana
                            // request.
                            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

                            AttackInfoObject attackInfo = new AttackInfoObject (GameManager.player, enemy);

                            // When the glyph was dragged onto the enemy in touch mode, the enemy
                            // is also selected and its panel is set to the item action.
                            if (GameManager.interfaceManager.ItemDragIsHappening && Controls.TouchMode)
                            {
                                EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
                                EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, (InventoryItem)glyph));
                            }

                            // The cost goes through CalcManaCost. The handler stays installed
                            // until the success event reaches the FireballGlyphCastEvent overload.
                            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                                                                     new FireballGlyphCastEvent(GameManager.player, glyph, enemy, attackInfo),
                                                                     new NotEnoughManaEvent(GameManager.player, glyph) ));
                        }
                        else if (isPacified)
                        {
                            // A pacified enemy gets the move and the pacifist effect's own events
                            // instead of a cast, and aiming ends.
                            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

                            PacifistEffect p = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));

                            p.FireEvents();

                            if (GameManager.interfaceManager.ItemDragIsHappening && Controls.TouchMode)
                            {
                                EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
                            }

                            RemoveHandler();
                        }
                    }
                }
            }
        }
        else
        {
            RemoveHandler();
        }

        // A click that finishes a drag always ends aiming, even right after a cast request.
        if(GameManager.interfaceManager.ItemDragIsHappening)
        {
            RemoveHandler();
        }
    }

    public virtual void ProcessGameEvent(EnemyPredictionEvent _event)
    {
        // A pacified enemy is passed to the normal interaction simulation instead of a fireball
        // prediction.
        if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            AbstractPanel panel = GameManager.interfaceManager.PanelStack.CurrentPanel as EnemyInfoPanel;

            if (panel != null)
            {
                ((EnemyInfoPanel)panel).ResetPredictionBar();
                ((EnemyInfoPanel)panel).ResetPredictionText();
            }

            glyph.DoEnemyPrediction(_event.player, _event.enemy);
        }
        else
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        int xPos = _event.gridPos.x;
        int yPos = _event.gridPos.y;

        // GridClickEvent later reads this path through IsValid and CurrentDestination.
        interfaceManager.pathManager.GeneratePath(xPos, yPos);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Removal is put off by placing a RemoveClickHandlerEvent at the end of the queue; the
        // RemoveClickHandlerEvent overload then calls RemoveHandler.
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    /// <summary>
    /// Unregisters before oldClickHandler is restored, clears the cursor animation, stops the
    /// looping fireball sound and resets ItemDragIsHappening.
    /// </summary>
    public override void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioFireballEndLoopEvent());

        GameManager.interfaceManager.ItemDragIsHappening = false;
    }
}
