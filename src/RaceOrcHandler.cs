/*
 * Each conversion bonus raises the player's base damage by 2, so four conversions add 8.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceOrcHandler : GameEventHandler
{
	private int stack = 1;

	public RaceOrcHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.BaseDamage += 2;
	}
}
