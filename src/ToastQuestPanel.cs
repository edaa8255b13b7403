using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A finished quest: its name under the completion heading, then the pages.
/// </summary>
public class ToastQuestPanel : ToastPanelBase
{
	public static ToastQuestPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _pages)
	{
		ToastQuestPanel toast = new GameObject("ToastQuestPanel").AddComponent<ToastQuestPanel>();
		toast.Setup(string.Format(TextManager.Text("Toast_QuestComplete"), _quest.Name), null, _pages);
		return toast;
	}
}
