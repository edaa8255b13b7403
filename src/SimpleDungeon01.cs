/// <summary>
/// A simple dungeon of square rooms with the kingdom's monsters.
/// </summary>
public class SimpleDungeon01 : DungeonBuilderBase
{
    public SimpleDungeon01()
    {
        // The lower and upper bounds share the value 0.5, so they leave no spread between them;
        // both toughness factors are 1.
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        difficultyRating = Difficulty.Normal;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The base Build runs first, then one level is built with a StandardGenerator and the pain
        // tileset, passing _isRoot on.
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new DungeonPainTileset(), _isRoot);
    }
}
