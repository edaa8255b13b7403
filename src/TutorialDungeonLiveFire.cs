/// <summary>
/// Builds the live-fire tutorial: a fixed cave level with no random enemy or boss types, no shop
/// items and its own handler. FinalisePickups places glows, enemies, pickups, items and gold,
/// grouped under numbered slot comments. Every x coordinate passes through flipDungeon, so each
/// listed x value lands at 19 minus itself. The base call comes after the custom placements. Then
/// every exit spawn is removed, and one health potion and one mana potion are taken from the
/// player's inventory.
/// </summary>
public class TutorialDungeonLiveFire : DungeonBuilderBase
{
	public TutorialDungeonLiveFire()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;

		// The default songs are replaced with the tutorial intro and loop.
		introSongList.Clear ();
		introSongList.Add ("TutorialIntro");
		normalSongList.Clear ();
		normalSongList.Add ("TutorialLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// Emptied before BuildLevel, so only the hand-placed enemies below appear.
		enemyTypeList.Clear();
		bossTypeList.Clear ();

		BuildLevel( _gridManager, new TutorialDungeonLiveFireGenerator(), new CaveTileset(), _isRoot );

		// Clears the shop list on the shared InfoCarrier, outside this builder.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
		EventManager.AddHandler( new TutorialLiveFireHandler() );
	}

	public override void PopulatePickups ()
	{
		// Empties itemList, so no default pickups are added here.
		itemList.Clear ();
	}

	protected override void FinalisePickups ()
	{
		// The x values here are written unflipped, and each call to flipDungeon maps one into
		// place.
		TextManager textManager = TextManager.getTextManager ();
		
		// Two glows with argument true land at x 9 (19 - 10), on rows 10 and 8.
		AddItemEvent (typeof(GlowSpawnEvent), new object[]{true}, new GridPos (flipDungeon (10), 10));
		AddItemEvent (typeof(GlowSpawnEvent), new object[]{true}, new GridPos (flipDungeon (10), 8));
		
		//Slot-2
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGoblin01), 1, myGrid, new GridPos (flipDungeon (11), 8)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Goblin), 2, myGrid, new GridPos (flipDungeon (16), 6)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Goblin), 1, myGrid, new GridPos (flipDungeon (13), 4)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 1, myGrid, new GridPos (flipDungeon (15), 3)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 1, myGrid, new GridPos (flipDungeon (16), 1)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 1, myGrid, new GridPos (flipDungeon (18), 2)));
		
		// Mana, health and attack pickups sit side by side on row 8 at x 3, 2 and 1.
		AddItemEvent (typeof(ManaSpawnEvent), new object[] {
		}, new GridPos (flipDungeon (16), 8));
		
		AddItemEvent (typeof(HealthSpawnEvent), new object[] {
		}, new GridPos (flipDungeon (17), 8));
		
		AddItemEvent (typeof(AttackSpawnEvent), new object[] {
		}, new GridPos (flipDungeon (18), 8));
		
		//Slot-3
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new FireballGlyph ()}, new GridPos (flipDungeon (16), 10));
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (19), 10));
		
		//Slot-4
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGooLiveFire), 2, myGrid, new GridPos (flipDungeon (17), 13)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGooLiveFire), 2, myGrid, new GridPos (flipDungeon (15), 13)));
		
		// A mana potion and a mana pendant are given as new instances at x 2, row 15 and x 6, row
		// 19.
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new ManaPotionItem ()}, new GridPos (flipDungeon (17), 15));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new ManaPendantItem ()}, new GridPos (flipDungeon (13), 19));
		
		//Slot-5
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGooLiveFire), 2, myGrid, new GridPos (flipDungeon (15), 18)));
		// flipDungeon(8) gives 11, so this goo sits at x 11, row 19.
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGooLiveFire), 2, myGrid, new GridPos (flipDungeon (8), 19)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Goblin), 2, myGrid, new GridPos (flipDungeon (12), 18)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 4, myGrid, new GridPos (flipDungeon (9), 18)));
		
		//Slot-6
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new HealthPotionItem ()}, new GridPos (flipDungeon (14), 14));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new HealthPendantItem ()}, new GridPos (flipDungeon (8), 11));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 2, myGrid, new GridPos (flipDungeon (11), 14)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 2, myGrid, new GridPos (flipDungeon (7), 15)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 2, myGrid, new GridPos (flipDungeon (8), 12)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Warlock), 4, myGrid, new GridPos (flipDungeon (8), 15)));
		
		//Slot-7
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new SensationStoneItem ()}, new GridPos (flipDungeon (7), 17));
		
		//Slot-8
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 3, myGrid, new GridPos (flipDungeon (3), 11)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Warlock), 3, myGrid, new GridPos (flipDungeon (4), 14)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 3, myGrid, new GridPos (flipDungeon (3), 17)));
		
		//Slot-9
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Warlock), 3, myGrid, new GridPos (flipDungeon (5), 11)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Zombie), 3, myGrid, new GridPos (flipDungeon (0), 12)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Goblin), 4, myGrid, new GridPos (flipDungeon (4), 8)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 4, myGrid, new GridPos (flipDungeon (1), 6)));
		
		//Slot-10
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGoatBoss), 5, myGrid, new GridPos (flipDungeon (3), 8)));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new ManaPotionItem ()}, new GridPos (flipDungeon (0), 7));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{new HealthPotionItem ()}, new GridPos (flipDungeon (4), 5));
		
		// Five gold piles form an X around (3, 1) before mirroring. After flipping they sit at x
		// 17, 17, 16, 15 and 15.
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (2), 0));
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (2), 2));
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (3), 1));
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (4), 0));
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{5}, new GridPos (flipDungeon (4), 2));
		
		// The base call runs after every custom placement. The next line then removes any exit
		// spawn it left.
		base.FinalisePickups ();
		
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		// Finds one health potion and one mana potion by type in the player's inventory and queues
		// their removal.
		EventManager.AddEvent( new InventoryRemoveItemEvent( PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof( HealthPotionItem ) )));
		EventManager.AddEvent( new InventoryRemoveItemEvent( PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType( typeof( ManaPotionItem ) )));
	}
	
	/// <summary>
	/// Maps 0 to 19, 10 to 9 and 16 to 3. Nothing is clamped, so 20 gives -1 and -1 gives 20, both
	/// off the grid.
	/// </summary>
	public static int flipDungeon( int _initialPos )
	{
		//Dungeon is 20x20, means flip is 19 -_initial 
		return 19 - _initialPos;
	}
}
