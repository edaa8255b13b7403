/// <summary>
/// An open area (OpenAreaGenerator) with water: after the rock, _waterBlocks blocks of water
/// (fliers only) spread out from the middle of the level, never cutting the floor in two nor
/// covering more than a quarter of it.
/// </summary>
public class OasisGenerator : OpenAreaGenerator
{
    protected int waterBlocks;

    public OasisGenerator(int _obstacleNumber, int _xBlocks, int _yBlocks, int _minSize, int _maxSize, bool _overlap, int _waterBlocks)
        : base(_obstacleNumber, _xBlocks, _yBlocks, _minSize, _maxSize, _overlap)
    {
        waterBlocks = _waterBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        int minOpen = CountOpen() * 3 / 4;
        int placed = 0;
        int x = xBlocks / 2;
        int y = yBlocks / 2;
        for (int tries = 0; placed < waterBlocks && tries < waterBlocks * 20; tries++)
        {
            // A short random walk from the middle keeps the water in one pool.
            if (IsOpen(x, y) && CountOpen() > minOpen)
            {
                Set(x, y, GridFlags.Flyable);
                if (AllConnected())
                {
                    placed++;
                }
                else
                {
                    Set(x, y, GridFlags.Passable);
                }
            }
            int step = Rand(0, 4);
            int nx = x + (step == 0 ? 1 : step == 1 ? -1 : 0);
            int ny = y + (step == 2 ? 1 : step == 3 ? -1 : 0);
            if (Inside(nx, ny))
            {
                x = nx;
                y = ny;
            }
        }
        return PickStart();
    }
}
