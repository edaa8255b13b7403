/// <summary>
/// Configures an easy dungeon with softened scaling, EasySerpentBoss and the base music lists;
/// Build generates a standard dungeon-tileset level populated from four enemy types.
/// </summary>
public class EasyHalflingDungeon : DungeonBuilderBase
{
	public EasyHalflingDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasySerpentBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		// Cleared after base.Build so the base roster is not carried into this level.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Goat));
		this.enemyTypeList.Add(typeof(Bandit));
		this.enemyTypeList.Add(typeof(Wraith));
		this.enemyTypeList.Add(typeof(Warlock));
		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 4, 4, true), new DungeonTileset(), _isRoot);
	}
}
