using UnityEngine;

/// <summary>
/// Toast page that shows nothing: reaching it sends its event, and the toast goes straight on.
/// </summary>
public class ToastInfoEventPanel : ToastInfoPanelBase
{
	protected GameEvent pageEvent;
	protected bool sent;

	public static ToastInfoEventPanel CreateNew(GameEvent _event)
	{
		ToastInfoEventPanel panel = new GameObject("Toast Event Page").AddComponent<ToastInfoEventPanel>();
		panel.pageEvent = _event;
		panel.height = 0f;
		return panel;
	}

	public override bool SkipsItself
	{
		get { return true; }
	}

	/// <summary>
	/// Sends the event once, however often the page comes up.
	/// </summary>
	public override void OnShown()
	{
		base.OnShown();
		if (!sent && pageEvent != null)
		{
			sent = true;
			EventManager.AddEvent(pageEvent);
		}
	}
}
