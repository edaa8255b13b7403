/*
 * Each conversion bonus adds 10 to the player's bonus damage percentage, so three conversions give
 * 30.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceHumanHandler : GameEventHandler
{
	public RaceHumanHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.BonusDamagePercentage += 10;
	}
}
