/// <summary>
/// Configures an easy forest level made by EasyThiefGenerator with one enemy type, no altars or
/// shops and a glyph count of zero. The player gets a ThiefJournalItem_01, and an EasyThiefHandler
/// is registered. PlaceEnemies takes over boss placement. It empties the boss list, puts
/// EasyThiefBoss at cell (13, 13) and queues five item-holding ThiefTreasure spawns on fixed or
/// random clear cells, marking each chosen cell Occupied before the base placement runs.
/// </summary>
public class EasyThiefDungeon : DungeonBuilderBase
{
	public EasyThiefDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.9f;
		this.bossLevel = 5;
		this.bossTypeList.Add(typeof(EasyThiefBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("JungleIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(EasyThiefBandit));
		base.BuildLevel(_gridManager, new EasyThiefGenerator(), new ForestTileset(), _isRoot);
		InventoryItem item = new ThiefJournalItem_01();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		EventManager.AddHandler(new EasyThiefHandler());
	}

	protected override void PlaceAltars()
	{
	}

	public override void PlaceShops()
	{
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphNumber = 0;
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Emptied before base.PlaceEnemies so the base pass gets no boss types; the only boss is
		// the one spawned below.
		this.bossTypeList.Clear();
		GridPos gridPos = new GridPos(13, 13);
		// The Occupied flag is ORed into the existing flags, so other flags on the cell are kept.
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyThiefBoss), 5, this.myGrid, gridPos, null));
		gridPos = new GridPos(1, 1);
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		// Treasure values run from 1 to 5; the first holds a ThiefFirstStrikeGlyph at the fixed
		// cell (1, 1).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, this.myGrid, gridPos, new ThiefFirstStrikeGlyph()));
		// Drawn after the earlier cells are flagged, and each random cell is itself flagged before
		// the next draw.
		gridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 2, this.myGrid, gridPos, new HealthPendantItem()));
		gridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, this.myGrid, gridPos, new FireballGlyph()));
		gridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 4, this.myGrid, gridPos, new FineSwordItem()));
		gridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
		this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, this.myGrid, gridPos, new SwapGlyph()));
		// Runs last, after all six fixed spawns and their Occupied flags are in place.
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
