using UnityEngine;

/// <summary>
/// Sits on a button inside the item drawer: dragging across the button drags the drawer, so a
/// swipe that starts on a button can still open or close it.
/// </summary>
public class ItemDrawerPanelPassThrough : MonoBehaviour
{
	private ItemDrawerPanel parentDrawer;
	private float pressX;
	private bool swiped;

	// A swipe of this many units sideways opens (left) or closes (right) the drawer.
	private const float SWIPE_DISTANCE = 1.0f;

	public ItemDrawerPanel ParentDrawer
	{
		get { return parentDrawer; }
		set { parentDrawer = value; }
	}

	private void OnMouseDown()
	{
		pressX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		swiped = false;
	}

	private void OnMouseDrag()
	{
		if (parentDrawer == null || swiped)
		{
			return;
		}
		float moved = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pressX;
		if (moved <= -SWIPE_DISTANCE && !parentDrawer.IsOpen)
		{
			parentDrawer.Open();
			swiped = true;
		}
		else if (moved >= SWIPE_DISTANCE && parentDrawer.IsOpen)
		{
			parentDrawer.Close();
			swiped = true;
		}
	}
}
