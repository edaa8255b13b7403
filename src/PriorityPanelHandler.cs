using System.Collections.Generic;

/// <summary>
/// Registered while a panel that must not be interrupted is open (the save comparison): advisor
/// popups raised meanwhile are kept in pendingAdvisorEvents, and the panel queues them again when
/// it closes.
/// </summary>
public class PriorityPanelHandler : GameEventHandler
{
	protected InfoPanelBase panel;
	public List<GameEvent> pendingAdvisorEvents;

	public PriorityPanelHandler(InfoPanelBase _panel)
	{
		panel = _panel;
		pendingAdvisorEvents = new List<GameEvent>();
		typeList.Add(typeof(UIShowAdvisorHandPanelEvent));
	}

	public InfoPanelBase Panel { get { return panel; } }

	public virtual void ProcessGameEvent(UIShowAdvisorHandPanelEvent _event)
	{
		pendingAdvisorEvents.Add(_event);
	}
}
