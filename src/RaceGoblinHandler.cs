/*
 * Each conversion grants experience equal to stack, which starts at 5 and grows by one per real
 * conversion.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceGoblinHandler : GameEventHandler
{
	private int stack = 5;

	public RaceGoblinHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		this.simulatedTypeList.Add(typeof(PlayerConvertBonusEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		EventManager.AddEvent(new ExperienceEvent(_event.player, null, this.stack, this.stack));
		this.stack++;
	}
	
	public void ProcessSimulatedGameEvent(PlayerConvertBonusEvent _event)
	{
		// Predicts the total for several conversions without changing stack: with stack 5 and 3
		// conversions, 5 + 6 + 7 = 18.
		int experience = 0;
		for (int i = 0; i < _event.conversions; i++)
		{
			experience += this.stack + i;
		}
		EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, null, experience));
	}
}
