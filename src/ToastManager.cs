using System.Collections.Generic;

/// <summary>
/// Shows toasts one at a time, in the order they were added: UIToastAddEvent queues a toast,
/// ToastNextPageEvent turns its pages, and UIToastRemoveEvent (sent by a toast when done) brings
/// up the next. The scene that shows toasts (the kingdom) makes one and registers it.
/// </summary>
public class ToastManager : GameEventHandler
{
	protected Queue<ToastPanelBase> waitingToasts = new Queue<ToastPanelBase>();
	protected ToastPanelBase currentToast;

	public ToastManager()
	{
		typeList.Add(typeof(UIToastAddEvent));
		typeList.Add(typeof(UIToastRemoveEvent));
		typeList.Add(typeof(ToastNextPageEvent));
	}

	/// <summary>
	/// True while a toast is up or waiting.
	/// </summary>
	public bool ShowingToasts
	{
		get { return currentToast != null || waitingToasts.Count > 0; }
	}

	public ToastPanelBase CurrentToast { get { return currentToast; } }

	public virtual void ProcessGameEvent(UIToastAddEvent _event)
	{
		ToastPanelBase toast = _event.toastPanel as ToastPanelBase;
		if (toast == null)
		{
			return;
		}
		waitingToasts.Enqueue(toast);
		ShowNext();
	}

	public virtual void ProcessGameEvent(ToastNextPageEvent _event)
	{
		if (_event.toast != null && _event.toast == currentToast)
		{
			currentToast.NextPage();
		}
	}

	public virtual void ProcessGameEvent(UIToastRemoveEvent _event)
	{
		if (_event.toastPanel == currentToast)
		{
			currentToast = null;
		}
		ShowNext();
	}

	/// <summary>
	/// Puts up the next waiting toast when none is showing.
	/// </summary>
	protected void ShowNext()
	{
		if (currentToast != null)
		{
			return;
		}
		while (waitingToasts.Count > 0)
		{
			ToastPanelBase next = waitingToasts.Dequeue();
			// A toast destroyed while it waited (the scene went on) is dropped.
			if (next != null)
			{
				currentToast = next;
				currentToast.Show();
				return;
			}
		}
	}
}
