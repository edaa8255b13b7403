/*
 * Summons a boss from a gravestone once, partially concealing the room around it and removing one
 * floor tile, then restores that tile when the boss dies or is petrified.
 */
using System;

public class ThrawnSubDungeonHandler : GameEventHandler
{
	private bool summonPravesh;

	private bool summonThrawn;

	public ThrawnSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(GraveStoneReadEvent02));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyPetrifyEvent));
	}

	public virtual void ProcessGameEvent(GraveStoneReadEvent02 _event)
	{
		if (!summonThrawn)
		{
			EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(SirThrawn), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY)));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.item.gridX, _event.item.gridY)));
			EventManager.AddEvent(new FloorRemoveEvent(new GridPos(3, 6)));
			summonThrawn = true;
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					// Every cell outside the 3x3 block around the stone is partially concealed;
					// with the stone at (4, 4), cells with both coordinates in 3..5 are left
					// untouched.
					if (Math.Abs(i - _event.item.gridX) > 1 || Math.Abs(j - _event.item.gridY) > 1)
					{
						GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SirThrawn))
		{
			// Both defeat routes re-add the same (3, 6) tile that was removed on summon.
			EventManager.AddEvent(new FloorAddEvent(new GridPos(3, 6)));
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SirThrawn))
		{
			EventManager.AddEvent(new FloorAddEvent(new GridPos(3, 6)));
		}
	}
}
