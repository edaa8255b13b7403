/// <summary>
/// Turns the Wizard Gateway dungeon into the Silver Fighter challenge at base enemy toughness, with
/// SilverFighterBoss as the only boss, no shops or altars, and no DeathProtectionGlyph in the glyph
/// pool. A ChallengeRewardHandler is registered after the base build.
/// </summary>
public class SilverFighterDungeon : WizardGatewayDungeon
{
	public SilverFighterDungeon() : base()
	{
		enemyHealthToughness = 1.0f;
		enemyDamageToughness = 1.0f;
		
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverFighterBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The boss list is reset again right before the base placement reads it.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverFighterBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

	public override void PlaceShops()
	{
		
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();

		glyphPool.Remove(typeof(DeathProtectionGlyph));
	}

    protected override void PlaceAltars()
    {
        
    }
}
