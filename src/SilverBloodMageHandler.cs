/*
 * Each blink of a SilverBloodMageBoss grows six plants on the current grid, or fewer when less
 * room is free. Each plant is a random choice among four plant types, spawned at level 11 on a
 * random clear cell with a poison animation.
 */
using System;
using System.Collections.Generic;
public class SilverBloodMageHandler : GameEventHandler
{
	
	private int killNum;
	
	private GridLevel grid;
	
	public SilverBloodMageHandler() : base(5)
	{
		typeList.Add(typeof(EnemyBlinkEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}
	
		private Type PickPlant()
	{
		List<Type> list = new List<Type>();
		list.Add(typeof(PoisonPlant));
		list.Add(typeof(AcidPlant));
		list.Add(typeof(ManaBurnPlant));
		list.Add(typeof(Plant));
		return list[Recipe.Range(0, list.Count, RandomType.PlantChoice)];
	}
	
	private void  SpawnPlants(int _plantNum)
	{
		GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
		// Clamps the count to the free cells: with 4 clear blocks only 4 plants spawn, and with 0
		// none do.
		if (gridLevel.CountClearBlocks() < _plantNum)
		{
			_plantNum = gridLevel.CountClearBlocks();
		}
		for (int i = 0; i < _plantNum; i++)
		{
			GridPos gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos(RandomType.PlantPlacement);
			// The spawn is only queued, so the cell is flagged Occupied before the next pick.
			gridLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11, gridLevel, gridPos, null));
			EventManager.AddEvent(new AnimPoisonEvent(gridPos, 0.0f));
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverBloodMageBoss))
		{
			SpawnPlants(6);
		}
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
	}
}
