/// <summary>
/// Builds the Silver Transmuter challenge as an open ice-cave level at base toughness, with
/// SilverTransmuterBoss only, empty region pools and the base enemy pool. A SilverTransmuterHandler
/// is registered after BuildLevel.
/// </summary>
public class SilverTransmuterDungeon : DungeonBuilderBase
{
	public SilverTransmuterDungeon() : base()
	{
		enemyHealthToughness = 1.0f;
		enemyDamageToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverTransmuterBoss));
		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("TundraIntro");
		normalSongList.Clear();
		normalSongList.Add("TundraLoop");
	}

    public override void Build(GridManager _gridManager, bool _isRoot)
	{
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        base.BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 4, 6, true), new IceCaveTileset(), _isRoot);

        EventManager.AddHandler(new SilverTransmuterHandler());
    }

    /// <summary>
    /// Left empty and without a base call, so no altars are queued.
    /// </summary>
    protected override void PlaceAltars()
	{
		
	}
}
