/// <summary>
/// Sets up the Silver Blood Mage challenge on the Bridge Troll dungeon, with SilverBloodMageBoss as
/// the only boss, empty region pools and no altars. After the base build it clears the
/// value-dungeon flag and registers two handlers.
/// </summary>
public class SilverBloodMageDungeon : BridgeTrollDungeon
{
	public SilverBloodMageDungeon() : base()
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverBloodMageBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}

	protected override void PlaceAltars()
	{
	
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.AddHandler(new SilverBloodMageHandler());
        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverBloodMageBoss));

        // Rusalka is swapped out for Zombie before the base placement reads the enemy pool.
        enemyTypeList.Remove(typeof(Rusalka));
        enemyTypeList.Add(typeof(Zombie));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
