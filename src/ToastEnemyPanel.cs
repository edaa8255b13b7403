using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A monster met for the first time, with its picture, then the pages.
/// </summary>
public class ToastEnemyPanel : ToastPanelBase
{
	public static ToastEnemyPanel CreateNew(EnemyBase _enemy, List<ToastInfoPanelBase> _pages)
	{
		ToastEnemyPanel toast = new GameObject("ToastEnemyPanel").AddComponent<ToastEnemyPanel>();
		toast.Setup(string.Format(TextManager.Text("Toast_NewEnemy"), _enemy.Name), _enemy.GetSprite(ICON_SIZE, ICON_SIZE), _pages);
		return toast;
	}
}
