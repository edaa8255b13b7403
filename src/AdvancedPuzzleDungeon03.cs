/// <summary>
/// Builds a deep-cave puzzle floor with a Fireball glyph, a wraith, a zombie and a level 2 boss.
/// Unlike the other advanced floors, it uncovers only part of the grid instead of calling
/// RevealGrid.
/// </summary>
public class AdvancedPuzzleDungeon03 : PuzzleDungeonBase
{
	public AdvancedPuzzleDungeon03()
	{
		bossLevel = 2;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(
			_gridManager, 
			new AdvancedPuzzleGenerator03(), 
			new DeepCaveTileset(),
			_isRoot);
		
		// Every block first gets a partial reveal. The full reveals below run afterwards, so the
		// blocks they name end up fully shown.
		for (int i = 0; i < myGrid.xBlocks; i++)
			for (int j = 0; j < myGrid.yBlocks; j++)
				myGrid.PartiallyRevealGrid(i, j);
		// Rows 3 to 5 are fully revealed across the whole width of the grid.
		for (int i = 0; i < myGrid.xBlocks; i++)
			for (int j = 3; j < 6; j++)
				myGrid.RevealGrid(i, j);
		// The inner loop runs only for j = 2, so this fully reveals columns 0, 1 and 2 of row 2.
		for (int i = 0; i < 3; i++)
			for (int j = 2; j < 3; j++)
				myGrid.RevealGrid(i, j);
	}
	
	protected override void FinalisePickups()
	{
		TextManager tm = TextManager.getTextManager();
		
		// Spells
		InventoryItem spell = new FireballGlyph();
		spell.ConversionValue = 0;
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 7), spell));
		
		// Enemies
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraithAdvanced			), 1, myGrid, new GridPos(1, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieAdvanced02			), 1, myGrid, new GridPos(4, 5), null));
		
		// Boss
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss03), 2, myGrid, new GridPos(7, 5), null));
		
		// Other
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 3));
		
		// The signpost hint appears only once PuzzleTries exceeds 1.
		if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
		{
			AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("Puzzle_Advanced03_Hint") }, new GridPos(7, 2));
		}
		
		base.FinalisePickups();
	}
}
