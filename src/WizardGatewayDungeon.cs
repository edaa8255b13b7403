/// <summary>
/// Sets up a desert gateway level with a global region, two desert regions, two boss types,
/// toughness 1 and desert songs. Build runs the base first and then adds desert trolls, a goo blob
/// and a wraith to enemyTypeList. It calls TrimEnemiesSelectively, builds an oasis level on the
/// desert tileset and registers the oasis handler.
/// </summary>
public class WizardGatewayDungeon : DungeonBuilderBase
{
	public WizardGatewayDungeon()
	{
		//Global
		regionPool.Add (typeof(GlobalRegion01));
		
		//Desert
		regionPool.Add (typeof(DesertRegion01));
		regionPool.Add (typeof(DesertRegion02));
		
		// Two boss types are listed, where the warrior gateway lists only one.
		bossTypeList.Add (typeof(NorthWarlockBoss));
		bossTypeList.Add (typeof(GooBlobBoss));
		
		enemyHealthToughness = 1;
		enemyDamageToughness = 1;
		
		// Both song lists are replaced with the desert intro and loop.
		introSongList.Clear ();
		introSongList.Add ("DesertIntro");
		normalSongList.Clear ();
		normalSongList.Add ("DesertLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// The base runs before the additions below, so they come after whatever it set up.
		base.Build( _gridManager, _isRoot);
		
		enemyTypeList.Add (typeof(DesertTroll));
		// DesertTroll is added twice, so it takes two of the four entries added here.
		enemyTypeList.Add (typeof(DesertTroll));
		enemyTypeList.Add (typeof(GooBlob));
		enemyTypeList.Add(typeof( Wraith ) );
		
		// This is called after all four additions and before BuildLevel.
		TrimEnemiesSelectively();

		BuildLevel( _gridManager, new OasisGenerator(20,20,20,3,7,true,50), new DesertTileset(), _isRoot);
		EventManager.AddHandler( new OasisDungeonHandler() );
	}
}
