/// <summary>
/// The thief gateway into the southern swamp: a swamp of pools and reeds guarded by the naga
/// queen. GoldPaladinDungeon builds on it.
/// </summary>
public class ThiefGatewayDungeon : DungeonBuilderBase
{
    public ThiefGatewayDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(SwampRegion01));
        regionPool.Add(typeof(SwampRegion02));
        bossTypeList.Add(typeof(NagaBoss));
        difficultyRating = Difficulty.Normal;

        introSongList.Clear();
        introSongList.Add("SwampIntro");
        normalSongList.Clear();
        normalSongList.Add("SwampLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Serpent));
        TrimEnemiesSelectively();

        BuildLevel(_gridManager, new OasisGenerator(20, 20, 20, 2, 4, true, 30), new SwampTileset(), _isRoot);
    }
}
