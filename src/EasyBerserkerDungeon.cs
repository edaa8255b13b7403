/// <summary>
/// Configures an easy dungeon with reduced enemy health and damage scaling, EasyWarlockBoss and
/// Havendale music; Build replaces the enemy roster with four Berserker-specific types and
/// generates a StandardGenerator level with the dungeon tileset.
/// </summary>
public class EasyBerserkerDungeon : DungeonBuilderBase
{
	public EasyBerserkerDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossTypeList.Add(typeof(EasyWarlockBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("HavendaleIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("HavendaleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(EasyBerserkerGoat));
		this.enemyTypeList.Add(typeof(EasyBerserkerWarlock));
		this.enemyTypeList.Add(typeof(EasyBerserkerTroll));
		this.enemyTypeList.Add(typeof(EasyBerserkerZombie));
		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 4, 4, true), new DungeonTileset(), _isRoot);
	}

	/// <summary>
	/// Empty override, so the base altar placement never runs here.
	/// </summary>
	protected override void PlaceAltars()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Set after the base call, so zero overrides whatever count base.SetGlyphs chose.
		this.glyphNumber = 0;
	}
}
