using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A monster trophy sold at the taxidermist: the trophy, its price, and a warning when the gold
/// goes past what the treasury holds.
/// </summary>
public class ToastTrophyPanel : ToastPanelBase
{
	public static ToastTrophyPanel CreateNew(MonsterHeadItem _trophy, bool _willBeOverGold)
	{
		ToastTrophyPanel toast = new GameObject("ToastTrophyPanel").AddComponent<ToastTrophyPanel>();
		string text = string.Format(TextManager.Text("Toast_TrophySold_Gold"), _trophy.Value);
		if (_willBeOverGold)
		{
			text += "\n" + TextManager.Text("Toast_TrophySold_OverGold");
		}
		List<ToastInfoPanelBase> pages = new List<ToastInfoPanelBase> { ToastInfoTextPanel.CreateNew(text) };
		toast.Setup(string.Format(TextManager.Text("Toast_TrophySold"), _trophy.Name), _trophy.CreateSprite(ICON_SIZE, ICON_SIZE), pages);
		return toast;
	}
}
