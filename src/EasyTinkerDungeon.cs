/// <summary>
/// Configures an easy ice-cave labyrinth with EasyTinkerBoss at bossLevel 5, an empty god list, an
/// EasyTinkerHandler, a larger shop with seven extra item types, and gold pickups each raised by 2
/// after the base pass fills the pickup list.
/// </summary>
public class EasyTinkerDungeon : DungeonBuilderBase
{
	public EasyTinkerDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.enemyHealthToughness = 0.9f;
		this.enemyDamageToughness = 0.9f;
		this.bossLevel = 5;
		this.bossTypeList.Add(typeof(EasyTinkerBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("TundraIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("TundraLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Bandit));
		this.enemyTypeList.Add(typeof(Ratling));
		this.enemyTypeList.Add(typeof(EasyTinkerThief));
		this.enemyTypeList.Add(typeof(EasyTinkerAssassin));
		base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 2, 45, true), new IceCaveTileset(), _isRoot);
		EventManager.AddHandler(new EasyTinkerHandler());
	}

	public override void PlaceShops()
	{
		InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
		// The count is raised to 15 only when some shop exists; a zero count is left at zero.
		if (infoCarrier.ShopCount > 0)
		{
			infoCarrier.ShopCount = 15;
			// Added without clearing, so these seven types join whatever the list already holds,
			// and a type already there appears twice.
			infoCarrier.ShopItemTypes.Add(typeof(CompressionSealItem));
			infoCarrier.ShopItemTypes.Add(typeof(HealthPendantItem));
			infoCarrier.ShopItemTypes.Add(typeof(FineSwordItem));
			infoCarrier.ShopItemTypes.Add(typeof(SpoonItem));
			infoCarrier.ShopItemTypes.Add(typeof(WallCrunchItem));
			infoCarrier.ShopItemTypes.Add(typeof(TowerShieldItem));
			infoCarrier.ShopItemTypes.Add(typeof(ManaPendantItem));
		}
		base.PlaceShops();
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		foreach (SpawnPickupEventBase spawnPickupEventBase in this.itemList)
		{
			// Exact type match; every GoldSpawnEvent gets 2 more gold, so an amount of 10 becomes
			// 12. Changing a field does not alter the list, so this can run inside the foreach.
			if (spawnPickupEventBase.GetType() == typeof(GoldSpawnEvent))
			{
				GoldSpawnEvent goldSpawnEvent = (GoldSpawnEvent)spawnPickupEventBase;
				goldSpawnEvent.amount += 2;
			}
		}
	}

	protected override void PlaceAltars()
	{
		// Empties the god list without calling the base method.
		this.godTypeList.Clear();
	}
}
