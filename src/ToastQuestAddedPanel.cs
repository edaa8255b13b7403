using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A new quest: its name under the new-quest heading, then the pages.
/// </summary>
public class ToastQuestAddedPanel : ToastPanelBase
{
	public static ToastQuestAddedPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _pages)
	{
		ToastQuestAddedPanel toast = new GameObject("ToastQuestAddedPanel").AddComponent<ToastQuestAddedPanel>();
		toast.Setup(string.Format(TextManager.Text("Toast_QuestAdded"), _quest.Name), null, _pages);
		return toast;
	}
}
