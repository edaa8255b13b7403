/// <summary>
/// The second starting dungeon: a natural cave, a little tougher than the first.
/// </summary>
public class StartingDungeon02 : DungeonBuilderBase
{
    public StartingDungeon02()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        difficultyRating = Difficulty.Normal;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new CaveGenerator(), new CaveTileset(), _isRoot);
    }
}
