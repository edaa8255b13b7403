/// <summary>
/// The third starting dungeon: islands in a forest lake, tougher again.
/// </summary>
public class StartingDungeon03 : DungeonBuilderBase
{
    /// <summary>
    /// Sets this dungeon's enemy bounds and toughness, its region pool and its difficulty, and on
    /// Build runs the base build and then lays out an island level with the forest tileset.
    /// </summary>
    public StartingDungeon03()
    {
        enemyLowerBound = 0.5f;
        // Unlike the other two starting dungeons, which set both bounds to 0.5, the upper bound
        // here sits above the lower one.
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.2f;
        enemyDamageToughness = 1.2f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        difficultyRating = Difficulty.Normal;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 4f, true, true, 1, false), new ForestTileset(), _isRoot);
    }
}
