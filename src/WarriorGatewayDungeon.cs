/// <summary>
/// Sets up a forest gateway level with a global region, two forest regions, a druid boss, enemy
/// bounds both at 0.5, toughness 1 and jungle songs. Build runs the base first and then adds goats
/// and golems. It calls TrimEnemiesSelectively, builds a labyrinth on the forest tileset and
/// registers the druid handler.
/// </summary>
public class WarriorGatewayDungeon : DungeonBuilderBase
{
	public WarriorGatewayDungeon()
	{
		//Global
		regionPool.Add (typeof(GlobalRegion01));
		
		//Jungle
		regionPool.Add (typeof(ForestRegion01));
		regionPool.Add (typeof(ForestRegion02));
		
		// The lower and upper bounds are set to the same value, 0.5.
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.5f;

		bossTypeList.Add (typeof(DruidBoss));
		
		enemyHealthToughness = 1;
		enemyDamageToughness = 1;
		// Both song lists are replaced, so only the jungle tracks remain.
		introSongList.Clear ();
		introSongList.Add ("JungleIntro");
		normalSongList.Clear ();
		normalSongList.Add ("JungleLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// The base runs first, so the Goat and Golem entries below are added after it and are
		// already in place when TrimEnemiesSelectively is called.
		base.Build( _gridManager, _isRoot);

		enemyTypeList.Add (typeof(Goat));
		enemyTypeList.Add (typeof(Golem));
		
		TrimEnemiesSelectively();

		BuildLevel( _gridManager, new EasyMonkLabyrinthGenerator (true, 3,20,true), new ForestTileset (), _isRoot);
		// The handler is registered after BuildLevel returns.
		EventManager.AddHandler( new DruidDungeonHandler() );
	}
}
