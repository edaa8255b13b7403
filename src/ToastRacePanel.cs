using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A race the kingdom can now send out, with its picture; without pages it shows the race's description.
/// </summary>
public class ToastRacePanel : ToastPanelBase
{
	public static ToastRacePanel CreateNew(PlayerRace _race, List<ToastInfoPanelBase> _pages)
	{
		ToastRacePanel toast = new GameObject("ToastRacePanel").AddComponent<ToastRacePanel>();
		toast.Setup(string.Format(TextManager.Text("Toast_NewRace"), _race.Name), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_race.SpriteNum, ICON_SIZE, ICON_SIZE), (_pages != null) ? _pages : new List<ToastInfoPanelBase> { ToastInfoTextPanel.CreateNew(_race.Description) });
		return toast;
	}
}
