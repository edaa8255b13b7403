/// <summary>
/// The first of the three starting dungeons near the city: an easy level of rooms and corridors
/// with the kingdom's monsters and a boss drawn from its bosses.
/// </summary>
public class StartingDungeon01 : DungeonBuilderBase
{
    public StartingDungeon01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        difficultyRating = Difficulty.Easy;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 3, false), new DungeonTileset(), _isRoot);
    }
}
