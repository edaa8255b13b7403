/*
 * Hands out the item types recorded in InfoCarrier's shop list, one per later boss appearance. A
 * level-1 GoldTinkerBoss spawn fills itemList. Each spawn above level 1 marks the boss as having
 * spoken. While items remain, it also removes a random type from the list, builds it with its
 * parameterless constructor and drops it near the boss.
 */
using System;
using System.Collections.Generic;
public class GoldTinkerHandler : GameEventHandler
{
	
	private List<Type> itemList;
	
	public GoldTinkerHandler() : base(5)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		itemList = new List<Type>();
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldTinkerBoss) && _event.level > 1)
		{
			EnemyBoss enemyBoss = (EnemyBoss)_event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			enemyBoss.hasSpoken = true;
		}
		// Picking and removing by index means no listed type is given twice. With an empty list,
		// as before any level-1 spawn, nothing drops.
		if (_event.enemyType == typeof(GoldTinkerBoss) && _event.level > 1 && itemList.Count > 0)
		{
			int index = Recipe.Range(0, itemList.Count, RandomType.ItemChoice);
			Type type = itemList[index];
			itemList.RemoveAt(index);
			System.Reflection.ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
			InventoryItem inventoryItem = (InventoryItem)constructor.Invoke(Type.EmptyTypes);
			EventManager.AddEvent(new ItemSpawnEvent(_event.parentLevel, _event.parentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.gridX, _event.gridY), false, RandomType.ItemPlacement), inventoryItem));
		}
		if (_event.enemyType == typeof(GoldTinkerBoss) && _event.level == 1)
		{
			InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
			if (infoCarrier.ShopCount > 0)
			{
				foreach (Type item in infoCarrier.ShopItemTypes)
				{
					itemList.Add(item);
				}
			}
		}
	}
}
