/// <summary>
/// An open area (OpenAreaGenerator) around a round pool of water of radius _poolRadius in the
/// middle of the level. Rock is not dropped into the pool, and the floor stays in one piece.
/// </summary>
public class CentralPoolGenerator : OpenAreaGenerator
{
    protected int poolRadius;

    public CentralPoolGenerator(int _obstacleNumber, int _xBlocks, int _yBlocks, int _minSize, int _maxSize, bool _overlap, int _poolRadius)
        : base(_obstacleNumber, _xBlocks, _yBlocks, _minSize, _maxSize, _overlap)
    {
        poolRadius = _poolRadius;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        int cx = xBlocks / 2;
        int cy = yBlocks / 2;
        for (int i = cx - poolRadius; i <= cx + poolRadius; i++)
        {
            for (int j = cy - poolRadius; j <= cy + poolRadius; j++)
            {
                int dx = i - cx;
                int dy = j - cy;
                if (dx * dx + dy * dy <= poolRadius * poolRadius)
                {
                    Set(i, j, GridFlags.Flyable);
                }
            }
        }
        // The pool may have cut the floor; the ground nearest the middle is kept.
        KeepLargestArea();
        return PickStart();
    }
}
