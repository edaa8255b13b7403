/// <summary>
/// Builds the fourth tutorial level on a forest tileset, with no random enemy or boss types, no
/// shop items and its own handler. FinalisePickups lays a row of item spawns along y 3: a fireball
/// glyph, a sword, a shield, two pendants and three health potions, with a goat further along.
/// After the base call it removes every exit and adds none back. It then queues removal of a health
/// potion and a mana potion from the player's inventory.
/// </summary>
public class TutorialDungeon04 : DungeonBuilderBase
{
	public TutorialDungeon04()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		
		// Both song lists are replaced with the tutorial tracks.
		introSongList.Clear ();
		introSongList.Add ("TutorialIntro");
		normalSongList.Clear ();
		normalSongList.Add ("TutorialLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// Emptied before BuildLevel, so no random enemy or boss types are drawn.
		enemyTypeList.Clear();
		bossTypeList.Clear ();

		BuildLevel( _gridManager, new TutorialDungeon04Generator(), new ForestTileset(), _isRoot );

		// Clears the shop list on the shared InfoCarrier.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
		EventManager.AddHandler (new Tutorial04Handler ());
	}

	public override void PopulatePickups ()
	{
		// Empties itemList, so no default pickups are added at this step.
		itemList.Clear ();
	}

	protected override void FinalisePickups ()
	{
		TextManager textManager = TextManager.getTextManager ();

		//Fireball
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser( typeof( FireballGlyph ) )}, new GridPos (3, 3));

		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( SwordItem ))}, new GridPos (5, 3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( ShieldItem ))}, new GridPos (6, 3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( HealthPendantItem ))}, new GridPos (7, 3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( ManaPendantItem ))}, new GridPos (9, 3));
		// Three health potions sit side by side at x 10, 11 and 12.
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( HealthPotionItem ))}, new GridPos (10, 3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( HealthPotionItem ))}, new GridPos (11, 3));
		AddItemEvent (typeof(ItemSpawnEvent), new object[]{MakeTypeChooser (typeof( HealthPotionItem ))}, new GridPos (12, 3));

		// The goat at (16, 3) is queued directly, past the end of the item row.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialGoat02), 3, myGrid, new GridPos(16, 3)));

		base.FinalisePickups ();
		
		// Every exit spawn is removed here and none is added back.
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		// These look up potions in the player's inventory, not the pickups placed above.
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(HealthPotionItem))));
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(ManaPotionItem))));
	}
}
