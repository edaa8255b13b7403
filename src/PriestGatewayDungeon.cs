/// <summary>
/// Configures a tundra gateway dungeon. The constructor sets three regions, the vampire boss,
/// health and damage toughness of 1, and one intro and one loop song after clearing both lists.
/// Build adds three enemy types, trims them, and then generates an island layout with the ice cave
/// tileset.
/// </summary>
public class PriestGatewayDungeon : DungeonBuilderBase
{
	public PriestGatewayDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));
		
		bossTypeList.Add(typeof(VampireBoss));
		
		enemyHealthToughness = 1f;
		enemyDamageToughness = 1f;
		
		introSongList.Clear();
		introSongList.Add("TundraIntro");
		normalSongList.Clear();
		normalSongList.Add("TundraLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Golem));
		
		// Trimming runs after the three types are added and before the level is built from the
		// list.
		TrimEnemiesSelectively();
					
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4, 5, true, true), new IceCaveTileset(), _isRoot);
	}
}
