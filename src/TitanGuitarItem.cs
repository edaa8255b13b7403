/// <summary>
/// An item that, on entering the inventory, queues removal of or directly clears every wall on the
/// current grid. When used, it makes every enemy there cowardly and slowed and then consumes
/// itself.
/// </summary>
public class TitanGuitarItem : InventoryItem {
	public TitanGuitarItem()
		: base(11, 11, TextManager.getTextManager().GetText("InvItemName_TitanGuitar"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Lockerable)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_TitanGuitar");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TitanGuitar");
		SetAllSpriteNumbers(19471);
		hueShift = 0.5f;
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		int wallsRemovedByEvent = 0;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (!currentGrid.IsWall(i, j))
				{
					continue;
				}
				// Walls are handled in a repeating cycle of four: three go through removal events
				// and the fourth is cleared directly in the grid flags, which resets the count.
				// With 9 walls, walls 4 and 8 are cleared directly and the rest by events.
				if (wallsRemovedByEvent < 3)
				{
					wallsRemovedByEvent++;
					// If a BinlorHandler is registered, the removal uses WallRemoveNoPietyEvent
					// instead of WallRemoveEvent.
					if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
					{
						EventManager.AddEvent(new WallRemoveNoPietyEvent(currentGrid, new GridPos(i, j)));
					}
					else
					{
						EventManager.AddEvent(new WallRemoveEvent(currentGrid, new GridPos(i, j)));
					}
				}
				else
				{
					wallsRemovedByEvent = 0;
					currentGrid.SetGridFlags(new GridPos(i, j), currentGrid.terrain[i, j].Flags & ~GridFlags.IsWall);
					currentGrid.SetGridFlags(new GridPos(i, j), currentGrid.terrain[i, j].Flags | GridFlags.Flyable);
					// The cleared wall and up to eight neighbours inside the grid bounds are
					// flagged Dirty.
					for (int k = i - 1; k < i + 2; k++)
					{
						for (int l = j - 1; l < j + 2; l++)
						{
							if (k >= 0 && k < currentGrid.xBlocks && l >= 0 && l < currentGrid.yBlocks)
							{
								currentGrid.SetGridFlags(new GridPos(k, l), currentGrid.terrain[k, l].Flags | GridFlags.Dirty);
							}
						}
					}
				}
			}
		}
		base.AddedToInventory(_player);
	}

	public override void UseItem()
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (!currentGrid.IsEnemy(i, j))
				{
					continue;
				}
				EnemyBase enemy = currentGrid.GetEnemy(i, j);
				// Any existing SlowedEffect is removed before a new one is added, so an enemy that
				// is already slowed has the effect added again.
				if (enemy.Effects.CheckEffect(typeof(SlowedEffect)))
				{
					enemy.Effects.RemoveEffect(typeof(SlowedEffect));
				}
				enemy.Effects.AddEffect(typeof(CowardlyEffect));
				enemy.Effects.AddEffect(typeof(SlowedEffect));
				EventManager.AddEvent(new AnimLevelUpEvent(i, j, 0.01f));
			}
		}
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		base.UseItem();
	}
}
