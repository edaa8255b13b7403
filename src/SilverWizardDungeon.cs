/// <summary>
/// Builds the Silver Wizard challenge as an open necro-themed level with enemy bounds of 0.1 and
/// 0.95, a six-type enemy pool, a nine-glyph pool at priority 2 and no altars. The Silver Wizard
/// and challenge reward handlers are added after BuildLevel.
/// </summary>
public class SilverWizardDungeon : DungeonBuilderBase
{
	public SilverWizardDungeon() : base()
	{
		enemyLowerBound = 0.1f;
		enemyUpperBound = 0.95f;
		enemyHealthToughness = 1f;
		enemyDamageToughness = 1f;
		
		bossTypeList.Add(typeof(SilverWizardBoss));

		introSongList.Clear();
		introSongList.Add("DenIntro");
		normalSongList.Clear();
		normalSongList.Add("DenLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(IllusionNaga));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Warlock));
		
		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new NecroTileset(), _isRoot);

		EventManager.AddHandler(new SilverWizardHandler());
        EventManager.AddHandler(new ChallengeRewardHandler());
    }

	public override void SetGlyphs()
	{
		base.SetGlyphs();

		// Replaces the pool that base.SetGlyphs built; AddUnlockedGlyphs runs on this list, and
		// glyphPriority is set to 2 afterwards.
		glyphPool = new System.Collections.Generic.List<System.Type>()
		{

			typeof(FireballGlyph),
			typeof(SummonGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(WallBlastGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph)
		};

		AddUnlockedGlyphs();
		glyphPriority = 2;
	}

	/// <summary>
	/// Empty with no base call, so no altars are queued.
	/// </summary>
	protected override void PlaceAltars()
	{
		
	}
}
