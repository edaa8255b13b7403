/// <summary>
/// The plain click on the dungeon grid: a revealed enemy on a valid path is walked up to and
/// attacked (a pacifist one is talked to); any other reachable tile is walked to. Targeting modes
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
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(EnemyPredictionEvent));
        typeList.Add(typeof(PlayerInteractWithEnemyEvent));
    }

    public virtual void ProcessGameEvent(GridClickEvent _event)
    {
        ClickGrid(_event.mousePos.x, _event.mousePos.y);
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

            // A click on a monster also selects it, as the tutorials' signs say.
            EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(_x, _y)));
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
