/*
 * Builds a fixed-layout level with GoldFighterGenerator: no random enemies, altars or shops. The
 * grid is fully revealed, then partly concealed, then its inner passable cells are revealed again.
 * Four set items are placed at the corners, a GoldFighterHandler receives the grid, and the player
 * gets PlatemailItem.
 */
using UnityEngine;

public class GoldFighterDungeon : DungeonBuilderBase
{
	public GoldFighterDungeon () : base ()
	{
		enemyHealthToughness = 0.9f;
		enemyDamageToughness = 0.9f;

		bossTypeList.Add( typeof ( MeatManBoss ) );
		bossTypeList.Add( typeof ( GolemBoss ) );

		trophyDrops = false;

		introSongList.Clear();
		introSongList.Add("StarterIntro");
		
		normalSongList.Clear();
		normalSongList.Add("StarterLoop");
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

		// Cleared after base.Build, so the enemy list is empty when BuildLevel runs.
		enemyTypeList.Clear();

		base.BuildLevel(_gridManager, new GoldFighterGenerator(), new DungeonPainTileset(), _isRoot);

		// Order matters: reveal all, partly conceal blocks 0 to 11, then fully reveal passable
		// cells in 2 to 9. Only the inner 8 by 8 passable cells end fully shown, and a two-block
		// ring stays partly concealed.
		RevealGrid();
		for (int i = 0; i < 12; i++)
		{
			for (int j = 0; j < 12; j++)
			{
				myGrid.PartiallyConcealGrid(i, j);
			}
		}
		for (int i = 2; i < 10; i++)
		{
			for (int j = 2; j < 10; j++)
			{
				if (myGrid.IsPassable(i, j))
				{
					myGrid.RevealGrid(i, j);
				}
			}
		}
		
		
		EventManager.AddHandler( new GoldFighterHandler(myGrid) );

		InventoryItem tempDamageItem = new PlatemailItem();
		EventManager.AddEvent( new InventoryAddItemEvent( PlayerObject.GetPlayer(), tempDamageItem));
	}

	protected override void PlaceAltars ()
	{

	}
	public override void PlaceShops ()
	{
	}

	public override void PopulatePickups ()
	{
		// Base population is not called; the four items sit at the corners (0,0), (11,11), (11,0)
		// and (0,11) of the same 12 by 12 range.
		AddItemEvent(typeof(ItemSpawnEvent),MakeTypeChooser(typeof(WhistleItem)), new GridPos(0,0));
		AddItemEvent(typeof(ItemSpawnEvent),MakeTypeChooser(typeof(BearMaceItem)), new GridPos(11,11));
		AddItemEvent(typeof(ItemSpawnEvent),MakeTypeChooser(typeof(SwordItem)), new GridPos(11,0));
		AddItemEvent(typeof(ItemSpawnEvent),MakeTypeChooser(typeof(CrackedYendorAmuletItem)), new GridPos(0,11));
	}

	public override void PlaceEnemies (float _placeWeight, float _upperBound)
	{
	}

}
