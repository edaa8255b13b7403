/// <summary>
/// The goat tower: a symmetrical tower of goats under the goat boss. The goat man's home dungeon
/// (RaceGoatManHandler) and never the golden multiplier dungeon (SalesHandler).
/// </summary>
public class TowerDungeon01 : DungeonBuilderBase
{
    public TowerDungeon01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        bossTypeList.Add(typeof(GoatBoss));
        difficultyRating = Difficulty.Normal;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Add(typeof(Goat));
        TrimEnemiesSelectively();

        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 3, false, false), new DungeonTileset(), _isRoot);
    }
}
