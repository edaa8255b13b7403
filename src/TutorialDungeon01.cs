/// <summary>
/// Builds the first tutorial level: a fixed generated cave with no random enemy or boss types and
/// no shop items, plus its own handler. FinalisePickups places signposts, enemies, a quest trigger
/// and a goat along a set route before calling the base. It then strips every dungeon exit spawn,
/// so the level has no standard exit. Last, it queues removal of a health potion and a mana potion
/// from the player's inventory.
/// </summary>
public class TutorialDungeon01 : DungeonBuilderBase
{
	public TutorialDungeon01()
	{
		difficultyRating = Difficulty.Easy;
		allowClassBonus = false;
		hideCompletion = true;
		
		// Both song lists are emptied first, so only the tutorial tracks remain.
		introSongList.Clear ();
		introSongList.Add ("TutorialIntro");
		normalSongList.Clear ();
		normalSongList.Add ("TutorialLoop");
	}

	public override void Build( GridManager _gridManager, bool _isRoot)
	{
		// Both lists are emptied before BuildLevel runs, which leaves it no enemy or boss types.
		enemyTypeList.Clear();
		bossTypeList.Clear ();

		BuildLevel( _gridManager, new TutorialDungeon01Generator(), new DeepCaveTileset(), _isRoot );

		// This clears the shop list on the shared InfoCarrier, so the change reaches beyond this
		// builder.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear ();
		EventManager.AddHandler (new Tutorial01Handler ());
	}

	/// <summary>
	/// Empties itemList instead of filling it, so no default pickups are added at this step.
	/// </summary>
	public override void PopulatePickups ()
	{
		itemList.Clear ();
	}

	protected override void FinalisePickups ()
	{
		TextManager textManager = TextManager.getTextManager ();
		
		// The keyboard text is the default, and it is replaced by the touch variant when
		// Controls.TouchMode is set.
		string tutorialKeySet = TextManager.getTextManager ().GetText ("DungeonTutorial_Sign001");

		if (Controls.TouchMode)
		{
			tutorialKeySet = TextManager.getTextManager ().GetText ("DungeonTutorial_Sign001_mobile");
		}
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			tutorialKeySet
		}, new GridPos (5, 10));
		
		// Enemies are queued straight on EventManager, while signposts and triggers go through
		// AddItemEvent.
		EventManager.AddEvent (new EnemySpawnEvent (typeof(Goblin), 1, myGrid, new GridPos (8, 10)));

		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign004")
		}, new GridPos (12, 10));
		
		EventManager.AddEvent (new EnemySpawnEvent (typeof(MeatMan), 2, myGrid, new GridPos (13, 11)));
		
		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign006")
		}, new GridPos (13, 6));

		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign007")
		}, new GridPos (13, 5));

		// Three bandits stand in a row on row 4 at x 12, 11 and 10, and a pacifist bandit ends the
		// row at x 9.
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialBandit01), 1, myGrid, new GridPos (12, 4)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialBandit01), 1, myGrid, new GridPos (11, 4)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialBandit01), 1, myGrid, new GridPos (10, 4)));
		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialBanditPacifist), 1, myGrid, new GridPos (9, 4)));

		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign008_1")
		}, new GridPos (13, 15));

		AddItemEvent (typeof(SignpostSpawnEvent), new object[]{
			textManager.GetText ("DungeonTutorial_Sign008_2")
		}, new GridPos (17, 16));

		// The quest trigger sits on (17, 16), the same tile as the signpost placed just before it.
		AddItemEvent (typeof(QuestTriggerSpawnEvent), new object[]{
			typeof( Tutorial01Event ), "textures/Blank"
		}, new GridPos (17, 16));

		EventManager.AddEvent (new EnemySpawnEvent (typeof(TutorialGoat01), 5, myGrid, new GridPos (13, 16)));

		// The base runs after all the custom placements. The next line then removes every
		// DungeonExitSpawnEvent, including any the base call added.
		base.FinalisePickups ();
		
		RemoveItemEventType(typeof(DungeonExitSpawnEvent));
		
		// Finds one item of each potion type in the player's inventory and queues its removal.
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(HealthPotionItem))));
		EventManager.AddEvent (new InventoryRemoveItemEvent (PlayerObject.GetPlayer (), PlayerObject.GetPlayer ().Inventory.GetItemByType (typeof(ManaPotionItem))));
	}
}
