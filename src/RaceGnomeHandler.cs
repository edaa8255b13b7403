/*
 * Each conversion bonus gives the player a mana potion. It is queued at the end into the inventory
 * when there is room, otherwise spawned on the floor at the player's cell of the current grid.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceGnomeHandler : GameEventHandler
{
	public RaceGnomeHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		ManaPotionItem item = new ManaPotionItem();
		if (_event.player.Inventory.CanAddItem(item))
		{
			EventManager.AddEventAtEndOfQueue(new InventoryAddItemEvent(_event.player, item));
		}
		else
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.player.GridPosX, _event.player.GridPosY), item));
		}
	}
}
