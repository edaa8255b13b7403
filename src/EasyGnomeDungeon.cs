/// <summary>
/// Configures an easy dungeon with an enemy bound range of 0.3 to 0.9, EasyWraithBoss and the base
/// music; Build sets four enemy types and generates an open-area dungeon-tileset level.
/// </summary>
public class EasyGnomeDungeon : DungeonBuilderBase
{
	public EasyGnomeDungeon()
	{
		this.enemyLowerBound = 0.3f;
		this.enemyUpperBound = 0.9f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasyWraithBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build so only these four types reach BuildLevel.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Imp));
		this.enemyTypeList.Add(typeof(Bandit));
		this.enemyTypeList.Add(typeof(Wraith));
		this.enemyTypeList.Add(typeof(DragonSpawn));
		base.BuildLevel(_gridManager, new OpenAreaGenerator(30, 20, 20, 2, 2, true), new DungeonTileset(), _isRoot);
	}
}
