/// <summary>
/// A natural cave (20 x 20): the inside starts as random rock and ground (45% rock), four rounds
/// of smoothing turn each block to rock when five or more of its neighbours are rock and to ground
/// otherwise, and only the largest connected cave is kept. The level is laid out again (up to ten
/// times) while less than a third of it is open.
/// </summary>
public class CaveGenerator : CarvedGeneratorBase
{
    public CaveGenerator()
    {
        xBlocks = 20;
        yBlocks = 20;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        int minOpen = (xBlocks - 2) * (yBlocks - 2) / 3;
        for (int attempt = 0; attempt < 10; attempt++)
        {
            gridLevel.ResetGrid();
            bool[,] rock = new bool[xBlocks, yBlocks];
            for (int x = 0; x < xBlocks; x++)
            {
                for (int y = 0; y < yBlocks; y++)
                {
                    rock[x, y] = !Inside(x, y) || Rand(0, 100) < 45;
                }
            }
            for (int round = 0; round < 4; round++)
            {
                bool[,] next = new bool[xBlocks, yBlocks];
                for (int x = 0; x < xBlocks; x++)
                {
                    for (int y = 0; y < yBlocks; y++)
                    {
                        int walls = 0;
                        for (int i = x - 1; i <= x + 1; i++)
                        {
                            for (int j = y - 1; j <= y + 1; j++)
                            {
                                if ((i != x || j != y) && (!Inside(i, j) || rock[i, j]))
                                {
                                    walls++;
                                }
                            }
                        }
                        next[x, y] = !Inside(x, y) || walls >= 5;
                    }
                }
                rock = next;
            }
            for (int x = 0; x < xBlocks; x++)
            {
                for (int y = 0; y < yBlocks; y++)
                {
                    if (!rock[x, y])
                    {
                        Set(x, y, GridFlags.Passable);
                    }
                }
            }
            KeepLargestArea();
            if (CountOpen() >= minOpen)
            {
                break;
            }
        }
        return PickStart();
    }
}
