/// <summary>
/// Sets up a fixed puzzle floor. Build lays out the grid from AdvancedPuzzleGenerator01 with the
/// damp dungeon tileset and reveals all of it. FinalisePickups queues a sword, a Swap glyph, three
/// enemies, the boss and an experience award as events on myGrid.
/// </summary>
public class AdvancedPuzzleDungeon01 : PuzzleDungeonBase
{
	public AdvancedPuzzleDungeon01()
	{
		// This is the same number the boss spawn below passes as its second argument.
		bossLevel = 3;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(
			_gridManager, 
			new AdvancedPuzzleGenerator01(), 
			new DungeonDampTileset(),
			_isRoot);
		
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager tm = TextManager.getTextManager();
		
		// Item
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 7), new ReallyBigSwordItem()));
		
		// Spells
		InventoryItem spell = new SwapGlyph();
		// The glyph's conversion value is zeroed before it is placed on the grid.
		spell.ConversionValue = 0;
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 1), spell));
		
		// Enemies
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced)		, 1, myGrid, new GridPos(6, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced02)	, 1, myGrid, new GridPos(7, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced04)	, 2, myGrid, new GridPos(2, 1), null));
		
		// Boss
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss01), 3, myGrid, new GridPos(4, 4), null));
		
		// Other
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5));
		
		// The hint signpost is added only when PuzzleTries is 2 or more, so a first attempt gets
		// none.
		if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
		{
			AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("Puzzle_Advanced01_Hint") }, new GridPos(2, 7));
		}
		
		// This runs after every spawn is queued, so the base step comes last.
		base.FinalisePickups();
	}
}
