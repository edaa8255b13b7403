using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A toast with its own heading and pages.
/// </summary>
public class ToastTextPanel : ToastPanelBase
{
	public static ToastTextPanel CreateNew(string _title, List<ToastInfoPanelBase> _pages)
	{
		ToastTextPanel toast = new GameObject("ToastTextPanel").AddComponent<ToastTextPanel>();
		toast.Setup(_title, null, _pages);
		return toast;
	}
}
