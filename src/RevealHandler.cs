/*
 * Applies reveal events by handing the given cell to the grid named in the event, as a full reveal
 * or a partial reveal.
 */
using System.Xml.Serialization;
using UnityEngine;

public class RevealHandler : GameEventHandler
{
	public RevealHandler()
	{
		this.typeList.Add(typeof(RevealEvent));
		this.typeList.Add(typeof(PartiallyRevealEvent));
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		_event.grid.RevealGrid(_event.xGridPos, _event.yGridPos);
	}
	
	public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
	{
		_event.grid.PartiallyRevealGrid(_event.xGridPos, _event.yGridPos);
	}
}
