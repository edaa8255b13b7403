using System.Collections.Generic;

/// <summary>
/// A maze of one-block passages: the blocks with odd coordinates are the rooms of the maze, and a
/// depth-first walk knocks through the walls between them so that every part is reachable. With
/// _loops about one wall in ten between neighbouring passages is knocked out as well, giving
/// more than one way round.
/// </summary>
public class LabyrinthGenerator : CarvedGeneratorBase
{
    protected bool loops;

    public LabyrinthGenerator(bool _loops)
    {
        xBlocks = 21;
        yBlocks = 21;
        loops = _loops;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        CarveMaze();
        if (loops)
        {
            OpenWalls(10);
        }
        return PickStart();
    }

    protected void CarveMaze()
    {
        gridLevel.ResetGrid();
        bool[,] visited = new bool[xBlocks, yBlocks];
        Stack<GridPos> stack = new Stack<GridPos>();
        GridPos start = new GridPos(1, 1);
        Set(1, 1, GridFlags.Passable);
        visited[1, 1] = true;
        stack.Push(start);
        int[] dx = { 2, -2, 0, 0 };
        int[] dy = { 0, 0, 2, -2 };
        while (stack.Count > 0)
        {
            GridPos pos = stack.Peek();
            List<int> options = new List<int>();
            for (int d = 0; d < 4; d++)
            {
                int x = pos.x + dx[d];
                int y = pos.y + dy[d];
                if (Inside(x, y) && !visited[x, y])
                {
                    options.Add(d);
                }
            }
            if (options.Count == 0)
            {
                stack.Pop();
                continue;
            }
            int dir = options[Rand(0, options.Count)];
            int nx = pos.x + dx[dir];
            int ny = pos.y + dy[dir];
            Set(pos.x + dx[dir] / 2, pos.y + dy[dir] / 2, GridFlags.Passable);
            Set(nx, ny, GridFlags.Passable);
            visited[nx, ny] = true;
            stack.Push(new GridPos(nx, ny));
        }
    }

    /// <summary>
    /// Knocks out about _percent percent of the walls that stand between two passages.
    /// </summary>
    protected void OpenWalls(int _percent)
    {
        for (int x = 1; x < xBlocks - 1; x++)
        {
            for (int y = 1; y < yBlocks - 1; y++)
            {
                if (IsOpen(x, y))
                {
                    continue;
                }
                bool between = (IsOpen(x - 1, y) && IsOpen(x + 1, y)) || (IsOpen(x, y - 1) && IsOpen(x, y + 1));
                if (between && Rand(0, 100) < _percent)
                {
                    Set(x, y, GridFlags.Passable);
                }
            }
        }
    }
}
