/*
 * Turns the Dragon Isle dungeon into the Silver Paladin challenge with 1.3x enemy toughness, no
 * child dungeons, a fixed enemy pool and a single Taurog altar. Build swaps the Dragon Isle
 * handler for a ChallengeRewardHandler, and PlaceAltars queues the Taurog altar. FinalisePickups
 * then moves that altar's spawn event to a cell near the player before the base finalises the
 * pickups.
 */
using UnityEngine;

public class SilverPaladinDungeon : DragonIsleDungeon
{
	public SilverPaladinDungeon() : base()
	{
		enemyHealthToughness = 1.3f;
		enemyDamageToughness = 1.3f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverPaladinBoss));

		childDungeons.Clear();
		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("StarterIntro");
		normalSongList.Clear();
		normalSongList.Add("StarterLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(DragonIsleHandler)));
        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverPaladinBoss));

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(SteelGolem));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        AddItemEvent(typeof(AltarSpawnEvent), new GodTaurog());
    }

    protected override void FinalisePickups()
    {
        bool foundIt = false;

        // Only the AltarSpawnEvent whose god is a GodTaurog is repositioned; every other pickup is
        // left for base.FinalisePickups.
        foreach(SpawnPickupEventBase _event in ItemList)
        {
            if(_event.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent _altarEvent = (AltarSpawnEvent)_event;
                if(_altarEvent.god.GetType() == typeof(GodTaurog))
                {
                    foundIt = true;
                    // Each axis draw r maps through Floor((r - 0.5) * 4): r = 0 gives an offset of
                    // -2 and r = 1 gives +2 from the player's grid position.
                    int _altarX = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    _altarX = Mathf.FloorToInt((_altarX - 0.5f) * 4) + GameManager.player.GridPosX;
                    int _altarY = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    _altarY = Mathf.FloorToInt((_altarY - 0.5f) * 4) + GameManager.player.GridPosY;
                    int attempts = 0;

                    // Retries while the cell doesn't allow items, for up to 25 counted attempts.
                    // Draws that land outside the grid undo their increment, so they don't count.
                    // When the attempts run out, the last candidate is kept.
                    while (!MyGrid.AllowsItems(_altarX, _altarY) && attempts < 25)
                    {
                        if (attempts < 25)
                        {
                            attempts++;
                        }
                        _altarX = Recipe.Range(0, 2, RandomType.AltarPlacement);
                        _altarX = Mathf.FloorToInt((_altarX - 0.5f) * 4) + GameManager.player.GridPosX; ;
                        _altarY = Recipe.Range(0, 2, RandomType.AltarPlacement);
                        _altarY = Mathf.FloorToInt((_altarY - 0.5f) * 4) + GameManager.player.GridPosY; ;

                        if (!MyGrid.InBounds(_altarX, _altarY))
                        {
                            attempts--;
                        }

                    }

                    _altarEvent.gridX = _altarX;
                    _altarEvent.gridY = _altarY;

                }
            }
        }

        base.FinalisePickups();
    }
}
