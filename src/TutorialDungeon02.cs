/// <summary>
/// Builds the second tutorial level on a cave tileset, with no random enemy or boss types, no shop
/// items and its own handler. FinalisePickups lays out a path that runs mostly down column 1. It
/// has two warlocks, attack, health and mana pickups, a goo blob, signposts and a goat. It places
/// the quest trigger at (4, 7), and after the base call it swaps any exit for a single one on that
/// same tile. A health potion and a mana potion are then taken from the player's inventory.
/// </summary>
public class TutorialDungeon02 : DungeonBuilderBase
{
	public TutorialDungeon02()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		
		// Replaces the default songs with the tutorial intro and loop.
		introSongList.Clear ();
		introSongList.Add ("TutorialIntro");
		normalSongList.Clear ();
		normalSongList.Add ("TutorialLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// These are emptied before BuildLevel, so the level gets no enemy or boss types to draw
		// on.
		enemyTypeList.Clear();
		bossTypeList.Clear ();

		BuildLevel( _gridManager, new TutorialDungeon02Generator(), new CaveTileset(), _isRoot );

		// Clears the shop list on the shared InfoCarrier, not on this builder.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
		EventManager.AddHandler (new Tutorial02Handler ());
	}

	public override void PopulatePickups ()
	{
		// Empties itemList, so this step adds no default pickups.
		itemList.Clear ();
	}

	protected override void FinalisePickups ()
	{
		TextManager textManager = TextManager.getTextManager ();

		// The quest trigger at (4, 7) shares its tile with the exit that is added after the base
		// call.
		AddItemEvent (typeof(QuestTriggerSpawnEvent), new object[] {
			typeof( Tutorial02Event ), "textures/Blank"
		}, new GridPos (4, 7));
		
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Warlock), 1, myGrid, new GridPos (1, 17)));
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign011")
		}, new GridPos (1, 16));

		// Both attack pickups are built from an empty argument array, on row 1 at y 15 and 14.
		AddItemEvent (typeof(AttackSpawnEvent), new object[] {
		}, new GridPos (1, 15));
		
		AddItemEvent (typeof(AttackSpawnEvent), new object[] {
		}, new GridPos (1, 14));
		
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Warlock), 1, myGrid, new GridPos (1, 12)));
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign014")
		}, new GridPos (1, 11));
		
		//Health drops
		AddItemEvent (typeof(HealthSpawnEvent), new object[] {
		}, new GridPos (2, 10));
		
		AddItemEvent (typeof(HealthSpawnEvent), new object[] {
		}, new GridPos (2, 9));

		//Goo
		EventManager.AddEvent (new EnemySpawnEvent (typeof(GooBlob), 1, myGrid, new GridPos (2, 7)));

		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign018_1")
		}, new GridPos (1, 6));
		
		// The two mana pickups are in column 1 at y 5 and 4, and a goat follows at (1, 1).
		AddItemEvent (typeof(ManaSpawnEvent), new object[] {
		}, new GridPos (1, 5));
		
		AddItemEvent (typeof(ManaSpawnEvent), new object[] {
		}, new GridPos (1, 4));
		
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGoat01), 5, myGrid, new GridPos (1, 1)));

		// The base call runs after the custom placements and before the exit swap below.
		base.FinalisePickups ();
		
		// Removes every exit spawn and then adds exactly one at (4, 7). This order leaves one
		// exit, on the quest trigger tile.
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		itemList.Add (new DungeonExitSpawnEvent (MyGrid, new GridPos (4, 7)));

		// Finds one health potion and one mana potion by type in the player's inventory and queues
		// their removal.
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(HealthPotionItem))));
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(ManaPotionItem))));
	}
}
