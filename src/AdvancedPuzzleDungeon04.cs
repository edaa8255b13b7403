/// <summary>
/// Builds the largest advanced puzzle floor. The player starts with a Fireball glyph and seven mana
/// potions. Two goblins, each carrying a potion, stand at (1,5) and (7,5). The boss spawns at (4,6)
/// with 6, which matches bossLevel, and the floor grants an experience award of 50.
/// </summary>
public class AdvancedPuzzleDungeon04 : PuzzleDungeonBase
{
	public AdvancedPuzzleDungeon04()
	{
		bossLevel = 6;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		base.BuildLevel(
			_gridManager,
			new AdvancedPuzzleGenerator04(),
			new DeepCaveTileset(),
			_isRoot);
		
		// Mana potions for spells.
		InventoryItem i = new FireballGlyph();
		i.ConversionValue = 0;
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		// The loop runs for j = 0 through 6, so it adds seven potions, each a fresh item.
		for(int j = 0; j < 7; j++)
		{
			i = new ManaPotionItem();	
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), i));
		}
		
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager tm = TextManager.getTextManager();
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced), 2, myGrid, new GridPos(1, 5), new ManaPotionItem()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced), 2, myGrid, new GridPos(7, 5), new ManaPotionItem()));
		
		// Boss
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss04), 6, myGrid, new GridPos(4, 6), null));
		
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 50));
		
		// The hint signpost is given only after the first try.
		if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
		{
			AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText("Puzzle_Advanced04_Hint") }, new GridPos(4, 1));
		}
		
		base.FinalisePickups();
	}
}
