/// <summary>
/// Builds a swamp puzzle floor that first hands the player four mana potions, then lays out
/// Fireball and Swap glyphs, two goblins, a djinn, a zombie and a boss. Build queues the potion
/// inventory events after BuildLevel and before RevealGrid. FinalisePickups queues the placements
/// and ends with the base step. Every regular enemy gets a ManaPotionItem as its last constructor
/// argument, while the boss gets null.
/// </summary>
public class AdvancedPuzzleDungeon02 : PuzzleDungeonBase
{
	public AdvancedPuzzleDungeon02()
	{
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(
			_gridManager, 
			new AdvancedPuzzleGenerator02(), 
			new SwampTileset(),
			_isRoot);
		
		// Mana potions for spells.
		InventoryItem i = new ManaPotionItem();	
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		i = new ManaPotionItem();	
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		i = new ManaPotionItem();	
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		i = new ManaPotionItem();	
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager tm = TextManager.getTextManager();
		
		// Spells
		InventoryItem spell = new FireballGlyph();
		// Both glyphs have their conversion value zeroed, as on the other puzzle floors.
		spell.ConversionValue = 0;
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 7), spell));
		spell = new SwapGlyph();
		spell.ConversionValue = 0;
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 6), spell));
		
		// Enemies
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin)					, 1, myGrid, new GridPos(4, 6), new ManaPotionItem()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleDjinnAdvanced)		, 1, myGrid, new GridPos(7, 4), new ManaPotionItem()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin)					, 1, myGrid, new GridPos(2, 1), new ManaPotionItem()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieAdvanced)		, 2, myGrid, new GridPos(2, 1), new ManaPotionItem()));
		
		// Boss
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss02), 3, myGrid, new GridPos(4, 4), null));
		
		// Other
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 8));
		
		// The hint signpost is added only from the second puzzle try onward.
		if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
		{
			AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("Puzzle_Advanced02_Hint") }, new GridPos(6, 7));
		}
		
		base.FinalisePickups();
	}
}
