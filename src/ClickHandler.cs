/// <summary>
/// The plain click on the dungeon grid: a revealed enemy on a valid path is walked up to and
/// attacked (a pacifist one is talked to); any other reachable tile is walked to. The other mouse
/// button (the settings' "Attack button" swaps the two) selects the enemy and shows its panel. With
/// the radial menu enabled, a press on an enemy, the player, a wall or a shop opens the ring of
/// actions there instead (RadialSelectionPanel; letting go acts). Targeting modes
/// (glyphs, seals) replace this handler while armed and put it back as oldClickHandler after.
/// </summary>
public class ClickHandler : GameEventHandler
{
    protected GameEventHandler oldClickHandler;

    /// <summary>
    /// The handler a targeting mode puts back when it ends; null for the plain handler.
    /// </summary>
    public GameEventHandler OldClickHandler
    {
        get { return oldClickHandler; }
    }

    public ClickHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(GridClickEvent));
        typeList.Add(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(EnemyPredictionEvent));
        typeList.Add(typeof(PlayerInteractWithEnemyEvent));
    }

    public virtual void ProcessGameEvent(GridClickEvent _event)
    {
        if (InfoCarrier.GetInfoCarrier().EnemySelectButton == EnemySelectEnum.Inverted && SelectEnemy(_event.mousePos.x, _event.mousePos.y))
            return;
        if (InfoCarrier.GetInfoCarrier().RadialMenuMode == RadialModeEnum.Enabled && OpenRadialMenu(_event.mousePos.x, _event.mousePos.y))
            return;
        ClickGrid(_event.mousePos.x, _event.mousePos.y);
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        if (InfoCarrier.GetInfoCarrier().EnemySelectButton == EnemySelectEnum.Inverted)
        {
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            if (grid.IsRevealed(_event.mousePos.x, _event.mousePos.y) && grid.IsEnemy(_event.mousePos.x, _event.mousePos.y))
                ClickGrid(_event.mousePos.x, _event.mousePos.y);
        }
        else
        {
            SelectEnemy(_event.mousePos.x, _event.mousePos.y);
        }
    }

    /// <summary>
    /// Shows the selected-enemy panel for a revealed enemy on the tile; false when there is none.
    /// </summary>
    protected bool SelectEnemy(int _x, int _y)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_x, _y) || !grid.IsRevealed(_x, _y) || !grid.IsEnemy(_x, _y))
            return false;
        GameManager.interfaceManager.PanelStack.AddPanel(grid.GetEnemy(_x, _y).CreateInfoPanel(false), true);
        EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(_x, _y)));
        return true;
    }

    /// <summary>
    /// Opens the ring on a revealed enemy, the player, a wall or a shop; false for any other tile.
    /// </summary>
    protected bool OpenRadialMenu(int _x, int _y)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_x, _y) || !grid.IsRevealed(_x, _y))
            return false;
        EnemyBase enemy = null;
        RadialTargetType target;
        if (grid.IsEnemy(_x, _y))
        {
            enemy = grid.GetEnemy(_x, _y);
            target = RadialTargetType.Enemy;
        }
        else if (grid.IsPlayer(_x, _y))
            target = RadialTargetType.Player;
        else if (grid.IsWall(_x, _y))
            target = RadialTargetType.Wall;
        else if (grid.HasPickups(_x, _y) && grid.GetPickupList(_x, _y).Exists(_pickup => _pickup is ShopInteraction))
            target = RadialTargetType.Shop;
        else
            return false;
        RadialSelectionPanel.Instance.Open(new GridPos(_x, _y), enemy, target);
        return true;
    }

    /// <summary>
    /// On touch screens the second tap of a double tap confirms; with a mouse the single clicks
    /// already did the work.
    /// </summary>
    public virtual void ProcessGameEvent(GridDoubleClickEvent _event)
    {
        if (Controls.TouchMode)
        {
            ClickGrid(_event.mousePos.x, _event.mousePos.y);
        }
    }

    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;
        interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y);
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    /// <summary>
    /// The preview of a click on the enemy: a simulated attack, or the talk for a pacifist.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyPredictionEvent _event)
    {
        if (_event.enemy == null || !_event.enemy.IsAlive)
            return;
        if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(_event.player, _event.enemy));
        }
        else
        {
            EventManager.AddSimulatedEvent(new AttackEvent(_event.player, _event.enemy, new AttackInfoObject(_event.player, _event.enemy)));
        }
    }

    public virtual void ProcessGameEvent(PlayerInteractWithEnemyEvent _event)
    {
        if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            ((PacifistEffect)_event.enemy.Effects.GetEffectInstance(typeof(PacifistEffect))).FireEvents();
        }
    }

    protected virtual void ClickGrid(int _x, int _y)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        PathManager pathManager = GameManager.interfaceManager.pathManager;
        if (grid == null || !grid.InBounds(_x, _y))
            return;

        pathManager.GeneratePath(_x, _y);
        if (!pathManager.IsValid)
            return;
        GridPos destination = pathManager.CurrentDestination;

        if (grid.IsRevealed(_x, _y) && grid.IsEnemy(_x, _y))
        {
            EnemyBase enemy = grid.GetEnemy(_x, _y);
            if (!GameManager.CanAttackEnemy(enemy))
                return;

            EventManager.AddEvent(new MoveEvent(destination.x, destination.y));
            if (enemy.Effects.CheckEffect(typeof(PacifistEffect)))
            {
                EventManager.AddEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
            }
            else
            {
                EventManager.AddEvent(new AttackEvent(GameManager.player, enemy, new AttackInfoObject(GameManager.player, enemy)));
            }
        }
        else
        {
            EventManager.AddEvent(new MoveEvent(destination.x, destination.y));
        }
    }
}
