/// <summary>
/// Click handler of the selection mode: the first click on an enemy selects it (its panel shows
/// the prediction), a click on the selected enemy attacks or talks. Other tiles work as in the
/// plain mode.
/// </summary>
public class SelectionClickHandler : ClickHandler
{
    public SelectionClickHandler()
    {
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        if (EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler)) == null)
        {
            EventManager.AddHandler(new LastEnemySelectionHandler());
        }
    }

    protected override void ClickGrid(int _x, int _y)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid != null && grid.InBounds(_x, _y) && grid.IsRevealed(_x, _y) && grid.IsEnemy(_x, _y))
        {
            EnemyBase enemy = grid.GetEnemy(_x, _y);
            LastEnemySelectionHandler selection = (LastEnemySelectionHandler)EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));
            if (selection == null || selection.Enemy != enemy)
            {
                EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(_x, _y)));
                EventManager.AddEvent(new EnemyPredictionEvent(GameManager.player, enemy));
                return;
            }
        }
        base.ClickGrid(_x, _y);
    }
}
