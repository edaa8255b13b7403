using System.Collections.Generic;

/// <summary>
/// Finds the player's way on the current grid (InterfaceManager.pathManager). The player walks
/// over revealed, passable blocks that hold no enemy, in eight directions. A path to an enemy, or
/// to a wall when walls are allowed, ends on the nearest block next to it (CurrentDestination),
/// which is the player's own block when already there. GeneratePath(-1, -1) clears the path.
/// </summary>
public class PathManager
{
    protected bool isValid;
    protected GridPos currentDestination;
    protected GridPos target;
    protected List<GridPos> path;

    public PathManager()
    {
        isValid = false;
        currentDestination = new GridPos();
        target = new GridPos();
        path = new List<GridPos>();
    }

    public bool IsValid { get { return isValid; } }
    public GridPos CurrentDestination { get { return currentDestination; } }

    /// <summary>
    /// The blocks walked, from the first step to the destination (empty when standing there).
    /// </summary>
    public List<GridPos> Path { get { return path; } }

    public void GeneratePath(int _x, int _y)
    {
        GeneratePath(_x, _y, false);
    }

    public void GeneratePath(int _x, int _y, bool _allowWalls)
    {
        target = new GridPos(_x, _y);
        List<GridPos> found = FindPath(_x, _y, _allowWalls);
        if (found == null)
        {
            isValid = false;
            path = new List<GridPos>();
            currentDestination = PlayerPos();
            return;
        }
        isValid = true;
        path = found;
        currentDestination = path.Count > 0 ? path[path.Count - 1] : PlayerPos();
    }

    /// <summary>
    /// Whether the player could get to (or next to) the block, leaving the current path alone.
    /// </summary>
    public bool TestReachability(int _x, int _y)
    {
        return TestReachability(_x, _y, false);
    }

    public bool TestReachability(int _x, int _y, bool _allowWalls)
    {
        return FindPath(_x, _y, _allowWalls) != null;
    }

    protected GridPos PlayerPos()
    {
        if (GameManager.player == null)
            return new GridPos();
        return new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY);
    }

    protected bool IsWalkable(GridLevel _grid, int _x, int _y)
    {
        return _grid.InBounds(_x, _y) && _grid.IsRevealed(_x, _y) && _grid.IsPassable(_x, _y)
            && !_grid.terrain[_x, _y].IsWall && !_grid.IsEnemy(_x, _y);
    }

    /// <summary>
    /// Breadth-first search from the player. Returns the steps to the destination, or null when the
    /// target cannot be reached.
    /// </summary>
    protected List<GridPos> FindPath(int _x, int _y, bool _allowWalls)
    {
        if (GameManager.gridManager == null || GameManager.player == null)
            return null;
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_x, _y) || !grid.IsRevealed(_x, _y))
            return null;
        int startX = GameManager.player.GridPosX;
        int startY = GameManager.player.GridPosY;
        if (!grid.InBounds(startX, startY))
            return null;

        // Enemies (and walls, when allowed) are reached by standing next to them.
        bool adjacentGoal = grid.IsEnemy(_x, _y);
        if (!adjacentGoal)
        {
            bool wall = grid.terrain[_x, _y].IsWall || !grid.IsPassable(_x, _y);
            if (wall)
            {
                if (!_allowWalls)
                    return null;
                adjacentGoal = true;
            }
        }

        int[,] from = new int[grid.xBlocks, grid.yBlocks];
        for (int i = 0; i < grid.xBlocks; i++)
            for (int j = 0; j < grid.yBlocks; j++)
                from[i, j] = -1;

        Queue<GridPos> open = new Queue<GridPos>();
        open.Enqueue(new GridPos(startX, startY));
        from[startX, startY] = startX * grid.yBlocks + startY;

        while (open.Count > 0)
        {
            GridPos pos = open.Dequeue();
            bool arrived = adjacentGoal
                ? (System.Math.Abs(pos.x - _x) <= 1 && System.Math.Abs(pos.y - _y) <= 1 && !(pos.x == _x && pos.y == _y))
                : (pos.x == _x && pos.y == _y);
            if (arrived)
                return BuildPath(grid, from, startX, startY, pos);

            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if (dx == 0 && dy == 0)
                        continue;
                    int nx = pos.x + dx;
                    int ny = pos.y + dy;
                    if (!grid.InBounds(nx, ny) || from[nx, ny] != -1)
                        continue;
                    if (!IsWalkable(grid, nx, ny))
                        continue;
                    from[nx, ny] = pos.x * grid.yBlocks + pos.y;
                    open.Enqueue(new GridPos(nx, ny));
                }
            }
        }
        return null;
    }

    protected List<GridPos> BuildPath(GridLevel _grid, int[,] _from, int _startX, int _startY, GridPos _end)
    {
        List<GridPos> steps = new List<GridPos>();
        GridPos pos = _end;
        while (!(pos.x == _startX && pos.y == _startY))
        {
            steps.Add(pos);
            int previous = _from[pos.x, pos.y];
            pos = new GridPos(previous / _grid.yBlocks, previous % _grid.yBlocks);
        }
        steps.Reverse();
        return steps;
    }
}
