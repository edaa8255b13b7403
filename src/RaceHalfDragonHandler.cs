/*
 * A conversion bonus gives the player a knock-back effect. Each move partially reveals every
 * unrevealed, in-bounds cell in the 5x5 square centred on the destination. Magic-immune plants are
 * tracked in plantList: their first knock-back only records them, each later one deals 1 damage,
 * and a plant's death removes it from the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

public class RaceHalfDragonHandler : GameEventHandler
{
	protected List<EnemyBase> plantList;

	public RaceHalfDragonHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		this.plantList = new List<EnemyBase>();
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(KnockBackEffect), new KnockBackEffect(_event.player.Effects, 20));
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		// Covers x-2 to x+2 and y-2 to y+2, checked against the current grid's bounds.
		for (int i = _event.xGridPos - 2; i <= _event.xGridPos + 2; i++)
		{
			for (int j = _event.yGridPos - 2; j <= _event.yGridPos + 2; j++)
			{
				GridPos gridPos = new GridPos(i, j);
				if (GameManager.gridManager.CurrentGrid.InBounds(gridPos) && !GameManager.gridManager.CurrentGrid.IsRevealed(i, j))
				{
					EventManager.AddEvent(new PartiallyRevealEvent(GameManager.gridManager.CurrentGrid, i, j));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		PlantBase plantBase = _event.enemy as PlantBase;
		if (plantBase != null && plantBase.Effects.CheckEffect(typeof(ImmuneMagicEffect)))
		{
			if (this.plantList.Contains(plantBase))
			{
				plantBase.TakeDamage(1);
			}
			else
			{
				this.plantList.Add(plantBase);
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		PlantBase plantBase = _event.enemy as PlantBase;
		if (plantBase != null)
		{
			// Remove does nothing for plants that were never knocked back, so every plant death
			// can be passed through.
			this.plantList.Remove(plantBase);
		}
	}
}
