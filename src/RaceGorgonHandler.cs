/*
 * A conversion bonus gives the player a death-gaze strike effect. Each ordinary enemy death (not a
 * boss, and carrying neither NoExperience nor Revive effects) leaves a wall on the enemy's cell,
 * with a petrified sprite picked from the enemy's own sprite.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

public class RaceGorgonHandler : GameEventHandler
{
	public RaceGorgonHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect_player), new DeathGazeStrikeEffect_player(_event.player.Effects, 5));
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		EnemyBase enemy = _event.enemy;
		if (!enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && !enemy.IsBoss && !enemy.Effects.CheckEffect(typeof(ReviveEffect)))
		{
			EventManager.AddEvent(new WallAddEvent(enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY)));
			// The low ten bits are the index within a sheet and the rest selects the sheet:
			// SpriteNum 5125 gives index 5 and sheet 5120, so the wall shows 33792 | 5 = 33797.
			int spriteNum = _event.enemy.SpriteNum & 1023;
			int spriteSheet = _event.enemy.SpriteNum & -1024;
			if (spriteSheet == 5120)
			{
				_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = (33792 | spriteNum);
			}
			else if (spriteSheet == 8192)
			{
				_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = (34816 | spriteNum);
			}
			else
			{
				// Other sheets use a random frame: Range(0, 3) returns 0 to 2, so the index is 9,
				// 10 or 11.
				_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = (34816 | UnityEngine.Random.Range(0, 3) + 9);
			}
		}
	}
}
