/// <summary>
/// Builds the third tutorial level. A treasure child dungeon is registered, and Build also queues
/// an experience event for the player. FinalisePickups first queues a fireball glyph whose
/// ConversionValue is set to -1. It adds a glow, three goos, a golem, signposts and a quest trigger
/// at (3, 8), then swaps any exit for one on that tile and removes a health potion and a mana
/// potion. TutorialDungeon03_TreasureDungeon builds the child level on an Egypt tileset with a
/// fixed cluster of gold piles and reveals its grid.
/// </summary>
public class TutorialDungeon03 : DungeonBuilderBase
{
	public TutorialDungeon03()
	{
		// The child dungeon is added in the constructor, so it is in childDungeons before Build
		// runs.
		childDungeons.Add (new TutorialDungeon03_TreasureDungeon ());
		
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		
		introSongList.Clear ();
		introSongList.Add ("TutorialIntro");
		normalSongList.Clear ();
		normalSongList.Add ("TutorialLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// Emptied before BuildLevel, so no random enemy or boss types are available.
		enemyTypeList.Clear();
		bossTypeList.Clear ();

		BuildLevel( _gridManager, new TutorialDungeon03Generator(), new DungeonTileset(), _isRoot );

		// Clears the shop list on the shared InfoCarrier.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
		EventManager.AddHandler (new Tutorial03Handler ());
		
		// Queued after the handler is registered. It passes the player, null as the second
		// argument and the value 2.
		EventManager.AddEvent (new ExperienceEvent (GameManager.player, null, 2));
	}

	public override void PopulatePickups ()
	{
		// Empties itemList, so no default pickups are added here.
		itemList.Clear ();
	}

	protected override void FinalisePickups ()
	{
		TextManager textManager = TextManager.getTextManager ();
		
		//Fireball
		InventoryItem fireballScroll = new FireballGlyph ();
		// Set on the prepared instance before it is queued. The glyph is spawned from this object,
		// not built from a type.
		fireballScroll.ConversionValue = -1;
		
		// The glyph goes straight to EventManager with the instance itself, unlike the
		// AddItemEvent placements.
		EventManager.AddEvent (new ItemSpawnEvent (myGrid, new GridPos (1, 7), fireballScroll));
		
		EventManager.AddEvent (new GlowSpawnEvent (myGrid, new GridPos (3, 3), false));
		
		// Three goos and one golem are placed around the glow at (3, 3).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(2, 3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoo), 1, myGrid, new GridPos(1, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGolem), 2, myGrid, new GridPos(3, 5)));
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign019")
		}, new GridPos (1, 8));
		
		// Keyboard text is the default, and the touch variant is used when Controls.TouchMode is
		// set.
		string tutorialKeySet = TextManager.getTextManager ().GetText ("DungeonTutorial_Sign022");
		
		if (Controls.TouchMode)
		{
			tutorialKeySet = TextManager.getTextManager ().GetText ("DungeonTutorial_Sign022_mobile");
		}
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			tutorialKeySet
		}, new GridPos (1, 3));

		// The quest trigger at (3, 8) shares its tile with the exit added after the base call.
		AddItemEvent (typeof(QuestTriggerSpawnEvent), new object[]{
			typeof( Tutorial03Event ), "textures/Blank"
		}, new GridPos (3, 8));
		
		base.FinalisePickups ();
		
		// Removes every exit spawn and then adds one at (3, 8), so exactly one exit remains, on
		// the trigger tile.
		RemoveItemEventType (typeof(DungeonExitSpawnEvent));
		
		itemList.Add (new DungeonExitSpawnEvent (MyGrid, new GridPos (3, 8)));
		
		//Remove potions
		EventManager.AddEvent(new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(HealthPotionItem))));
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(ManaPotionItem))));
	}
}

/// <summary>
/// The treasure child level. It keeps the base difficulty, songs and enemy lists and does not
/// override PopulatePickups. Build uses the Egypt tileset, sets sourcePos and then reveals the
/// grid. FinalisePickups adds gold and then calls the base, and it removes no exit.
/// </summary>
public class TutorialDungeon03_TreasureDungeon : DungeonBuilderBase
{
	public TutorialDungeon03_TreasureDungeon()
	{
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		BuildLevel( _gridManager, new TutorialDungeon03_TreasureDungeonGenerator(), new EgyptDeepTileset(), _isRoot );

		// Assigned after BuildLevel, so this value is the one kept afterwards.
		sourcePos = new GridPos( 3, 3 );
		
		// Called last, after sourcePos has been set.
		RevealGrid();
	}

	protected override void FinalisePickups ()
	{
		TextManager textManager = TextManager.getTextManager ();

		// Argument 125 goes on (7, 11), and four piles with argument 4 take its four orthogonal
		// neighbours: (6, 11), (8, 11), (7, 12) and (7, 10).
		AddItemEvent (typeof(GoldSpawnEvent), new object[]{
			125
		}, new GridPos (7, 11));

		AddItemEvent (typeof(GoldSpawnEvent), new object[]{
			4
		}, new GridPos (6, 11));

		AddItemEvent (typeof(GoldSpawnEvent), new object[]{
			4
		}, new GridPos (8, 11));

		AddItemEvent (typeof(GoldSpawnEvent), new object[]{
			4
		}, new GridPos (7, 12));

		AddItemEvent (typeof(GoldSpawnEvent), new object[]{
			4
		}, new GridPos (7, 10));

		// The base runs last here, and no exit spawn is removed afterwards.
		base.FinalisePickups ();
	}
}
