using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A class the kingdom can now send out, with its picture; without pages it shows the class's
/// description.
/// </summary>
public class ToastClassPanel : ToastPanelBase
{
	public static ToastClassPanel CreateNew(PlayerClass _class)
	{
		return CreateNew(_class, null);
	}

	public static ToastClassPanel CreateNew(PlayerClass _class, List<ToastInfoPanelBase> _pages)
	{
		ToastClassPanel toast = new GameObject("ToastClassPanel").AddComponent<ToastClassPanel>();
		if (_pages == null)
		{
			_pages = new List<ToastInfoPanelBase> { ToastInfoTextPanel.CreateNew(_class.Description) };
		}
		// The large figure is two units, the toast's picture size.
		toast.Setup(string.Format(TextManager.Text("Toast_NewClass"), _class.Name), _class.GetSprite(true), _pages);
		return toast;
	}
}
