/*
 * Records the order in which blood plants are killed and, after five kills, rewards the player if
 * the sequence matches one of five fixed patterns. Each of the first four kills respawns a plant
 * of the same type in row 7, and the fifth kill clears that row, plays a success or failure
 * effect, and starts a new sequence.
 */
using System;
using System.Collections.Generic;

public class VampireChefSubDungeonHandler : GameEventHandler
{
	private List<Type> plantTypes = new List<Type>();

	public VampireChefSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		plantTypes = new List<Type>();
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// IsSubclassOf excludes BloodPlantBase itself, so only derived plant types are counted.
		if (!_event.enemy.GetType().IsSubclassOf(typeof(BloodPlantBase)))
		{
			return;
		}
		plantTypes.Add(_event.enemy.GetType());
		if (plantTypes.Count < 5)
		{
			// The respawn column equals the kill count: the first kill fills (1, 7), the fourth
			// fills (4, 7).
			EventManager.AddEvent(new EnemySpawnEvent(plantTypes[plantTypes.Count - 1], 11, GameManager.gridManager.CurrentGrid, new GridPos(plantTypes.Count, 7)));
		}
		if (plantTypes.Count != 5)
		{
			return;
		}
		// The patterns differ in their first two entries, so at most one reward applies per
		// sequence.
		bool patternMatched = false;
		if (plantTypes[0] == typeof(BloodPlant1) && plantTypes[1] == typeof(BloodPlant1) && plantTypes[2] == typeof(BloodPlant2) && plantTypes[3] == typeof(BloodPlant1) && plantTypes[4] == typeof(BloodPlant2))
		{
			_event.player.HealthMax += 5;
			patternMatched = true;
		}
		if (plantTypes[0] == typeof(BloodPlant3) && plantTypes[1] == typeof(BloodPlant3) && plantTypes[2] == typeof(BloodPlant3) && plantTypes[3] == typeof(BloodPlant4) && plantTypes[4] == typeof(BloodPlant2))
		{
			_event.player.ManaMax++;
			patternMatched = true;
		}
		if (plantTypes[0] == typeof(BloodPlant2) && plantTypes[1] == typeof(BloodPlant5) && plantTypes[2] == typeof(BloodPlant2) && plantTypes[3] == typeof(BloodPlant5) && plantTypes[4] == typeof(BloodPlant1))
		{
			_event.player.BaseDamage++;
			patternMatched = true;
		}
		if (plantTypes[0] == typeof(BloodPlant4) && plantTypes[1] == typeof(BloodPlant1) && plantTypes[2] == typeof(BloodPlant5) && plantTypes[3] == typeof(BloodPlant3) && plantTypes[4] == typeof(BloodPlant5))
		{
			_event.player.AddConversionAmount(20, true);
			patternMatched = true;
		}
		if (plantTypes[0] == typeof(BloodPlant4) && plantTypes[1] == typeof(BloodPlant3) && plantTypes[2] == typeof(BloodPlant3) && plantTypes[3] == typeof(BloodPlant4) && plantTypes[4] == typeof(BloodPlant5))
		{
			_event.player.BonusDamagePercentage += 5;
			patternMatched = true;
		}
		// Columns 1 to 4 hold the respawned plants and are removed; the effects play on columns 1
		// to 5.
		for (int i = 1; i < 6; i++)
		{
			if (i < 5)
			{
				EventManager.AddEvent(new EnemyQuietRemoveEvent(GameManager.gridManager.CurrentGrid.GetEnemy(i, 7)));
			}
			if (patternMatched)
			{
				EventManager.AddEvent(new AnimBlinkEvent(new GridPos(i, 7)));
				EventManager.AddEvent(new AudioPietyGainEvent());
			}
			else
			{
				EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(i, 7), 0.01f));
				EventManager.AddEvent(new AudioPietyLossEvent());
			}
		}
		// Clearing lets the next five kills form a fresh sequence.
		plantTypes.Clear();
	}
}
