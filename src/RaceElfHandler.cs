/*
 * Each conversion bonus adds one point of maximum mana to the player.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceElfHandler : GameEventHandler
{
	public RaceElfHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.ManaMax++;
	}
}
