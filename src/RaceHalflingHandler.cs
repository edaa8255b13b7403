/*
 * Each conversion bonus gives a health potion. It is added to the inventory at the end of the
 * queue when it fits, otherwise spawned on the player's cell of the current grid.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceHalflingHandler : GameEventHandler
{
	public RaceHalflingHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		HealthPotionItem item = new HealthPotionItem();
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
