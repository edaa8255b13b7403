using System.Collections.Generic;

/// <summary>
/// A stackable item that, on the root dungeon grid and with at least one gold, spends one gold and
/// moves every enemy on that grid to a random clear tile with a blink animation. CanUseNow makes
/// the same grid and gold checks as UseItem.
/// </summary>
public class LedgerItem : InventoryItem {
	public LedgerItem()
		: base(1, 35, TextManager.getTextManager().GetText("InvItemName_Ledger"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Stackable;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_Ledger");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Ledger");
		SetAllSpriteNumbers(19459);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		GridLevel myGrid = GameManager.gridManager.RootDungeon.MyGrid;
		if (GameManager.gridManager.CurrentGrid == myGrid && GameManager.player.Gold > 0)
		{
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 1));
			List<EnemyBase> list = new List<EnemyBase>();
			for (int i = 0; i < myGrid.xBlocks; i++)
			{
				for (int j = 0; j < myGrid.yBlocks; j++)
				{
					EnemyBase enemy = myGrid.GetEnemy(i, j);
					if (enemy != null)
					{
						list.Add(enemy);
					}
				}
			}
			EnemyBase enemyBase = null;
			EnemyBase enemyBase2;
			// When no tile is clear, the first enemy is lifted off its tile to make room and held
			// back to move last. If it is the only enemy, it goes straight back into the list.
			if (myGrid.CountClearBlocks() == 0)
			{
				enemyBase = list[0];
				list.RemoveAt(0);
				myGrid.terrain[enemyBase.GridPosX, enemyBase.GridPosY].Enemy = null;
				myGrid.terrain[enemyBase.GridPosX, enemyBase.GridPosY].Flags &= ~GridFlags.IsEnemy;
				if (list.Count == 0)
				{
					list.Add(enemyBase);
					enemyBase = null;
				}
			}
			// For example, on a full grid with enemies A, B and C, A is lifted and the other two
			// move one by one into the tiles that open up. A is appended when the list empties and
			// takes the last free tile.
			while (list.Count > 0)
			{
				int index = UnityEngine.Random.Range(0, list.Count - 1);
				enemyBase2 = list[index];
				list.RemoveAt(index);
				GridPos randomClearGridPos = myGrid.GetRandomClearGridPos(RandomType.EnemyBlink);
				EventManager.AddEvent(new AnimBlinkEvent(randomClearGridPos, 0.001f));
				enemyBase2.MoveTo(randomClearGridPos.x, randomClearGridPos.y);
				if (list.Count == 0 && enemyBase != null)
				{
					list.Add(enemyBase);
					enemyBase = null;
				}
			}
		}
		else
		{
			EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
		}
		base.UseItem();
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public override bool CanUseNow()
	{
		if (owner == null)
		{
			return false;
		}
		GridLevel myGrid = GameManager.gridManager.RootDungeon.MyGrid;
		if (GameManager.gridManager.CurrentGrid != myGrid || Owner.Gold <= 0)
		{
			return false;
		}
		return true;
	}
}
