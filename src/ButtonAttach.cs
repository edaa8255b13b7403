using UnityEngine;

/// <summary>
/// Sits on a button's collider and turns the engine's mouse messages into the button's looks and
/// events: MouseClick on press (and MouseDoubleClick for a second press within 0.5 s), MouseRelease
/// when released over it, MouseOver / MouseOut on entering and leaving, and for a press dragged off
/// the button MouseDragRelease when let go over another button or MouseDragAborted otherwise.
/// Events fire only while the button is enabled. Button must be assigned before any input arrives.
/// </summary>
public class ButtonAttach : MonoBehaviour
{
	private ButtonBase button;

	/// <summary>
	/// The attach the mouse is over now, so a drag knows where it was let go.
	/// </summary>
	private static ButtonAttach mouseOverAttach;

	private bool buttonExited;
	private bool buttonHeld;
	private float timer = 1;

	/// <summary>
	/// True while the pointer is over any button, so the grid below ignores it.
	/// </summary>
	public static bool MouseIsOverButton
	{
		get { return mouseOverAttach != null; }
	}

	public ButtonBase Button
	{
		get { return button; }
		set { button = value; }
	}

	private void Awake()
	{
		buttonExited = true;
		buttonHeld = false;
	}

	private void OnDestroy()
	{
		if (mouseOverAttach == this)
		{
			mouseOverAttach = null;
		}
	}

	private void Update()
	{
		// Counts the time since the last press, up to 1.
		if (timer < 1)
		{
			timer += Time.deltaTime;
		}
	}

	private void OnMouseEnter()
	{
		mouseOverAttach = this;
		buttonExited = false;
		if (button == null)
		{
			return;
		}

		if (buttonHeld)
		{
			// Back over the button it was pressed on.
			button.MouseDown();
			return;
		}

		button.MouseOver();
		if (button.ButtonEnabled)
		{
			button.FireEvent(InputEventType.MouseOver);
		}
	}

	private void OnMouseExit()
	{
		if (mouseOverAttach == this)
		{
			mouseOverAttach = null;
		}
		buttonExited = true;
		if (button == null)
		{
			return;
		}

		button.MouseOut();
		if (button.ButtonEnabled)
		{
			button.FireEvent(InputEventType.MouseOut);
		}
	}

	private void OnMouseDown()
	{
		buttonExited = false;
		if (button == null || !button.ButtonEnabled)
		{
			return;
		}

		buttonHeld = true;
		button.MouseDown();
		button.FireEvent(InputEventType.MouseClick);

		// A second press within 0.5 s is also a double click; the timer then jumps to 1 so a third
		// quick press does not count as another.
		if (timer < 0.5f)
		{
			button.FireEvent(InputEventType.MouseDoubleClick);
			timer = 1;
		}
		else
		{
			timer = 0;
		}
	}

	private void OnMouseDrag()
	{
		// Keeps the pressed look while held over the button; off it, OnMouseExit has restored the
		// resting look.
		if (button != null && buttonHeld && !buttonExited)
		{
			button.MouseDown();
		}
	}

	private void OnMouseUp()
	{
		if (button == null || !buttonHeld)
		{
			return;
		}
		buttonHeld = false;

		if (!buttonExited)
		{
			button.MouseUp();
			if (button.ButtonEnabled)
			{
				button.FireEvent(InputEventType.MouseRelease);
			}
			return;
		}

		// Dragged off: the engine sends the release to the button the press began on.
		ButtonAttach target = mouseOverAttach;
		if (target != null && target != this && target.Button != null)
		{
			target.Button.MouseDragRelease(button);
			button.FireEvent(InputEventType.MouseDragRelease);
		}
		else
		{
			button.FireEvent(InputEventType.MouseDragAborted);
		}
	}

	/// <summary>
	/// A whole click from code (a tap that a scrolling list passes on): press and release.
	/// </summary>
	public void DoMouseClick()
	{
		if (button == null || !button.ButtonEnabled)
		{
			return;
		}
		button.FireEvent(InputEventType.MouseClick);
		button.FireEvent(InputEventType.MouseRelease);
	}
}
