/*
 * On each conversion bonus, raises maximum health by the player's level and counts one more health
 * bonus; at level 3 HealthMax grows by 3.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceDwarfHandler : GameEventHandler
{
	public RaceDwarfHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.HealthMax += _event.player.Level;
		_event.player.HealthBonus++;
	}
}
