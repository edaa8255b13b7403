/*
 * Poisons each enemy on the first melee hit the player deals it. enemyList remembers every enemy
 * already poisoned, so later hits on the same enemy queue no further EnemyPoisonEvent.
 */
using System;
using System.Collections.Generic;

public class VenomBladeHandler : GameEventHandler
{
	private List<EnemyBase> enemyList;

	public VenomBladeHandler() : base(5)
	{
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		enemyList = new List<EnemyBase>();
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (!enemyList.Contains(_event.enemy))
		{
			EventManager.AddEvent(new EnemyPoisonEvent(_event.player, _event.enemy));
			enemyList.Add(_event.enemy);
		}
	}
}
