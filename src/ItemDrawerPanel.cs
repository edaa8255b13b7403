using UnityEngine;

/// <summary>
/// The drawer of the selected-enemy panel that slides out to the left, holding the item and
/// action buttons; beside it the quick-use panel lists recent actions when ShowRecent is on. The
/// drawer can also be hidden altogether (behind the panel's effects view) and brought back.
/// </summary>
public class ItemDrawerPanel : DDGameObject
{
	public enum TutorialState
	{
		None,
		Bounce
	}

	protected EnemySelectedInfoPanel parentPanel;
	protected SpriteBase drawerSprite;
	protected DDGameObject quickUsePanel;
	protected SpriteBase quickUseSprite;

	protected bool isOpen;
	protected bool isHidden;
	protected bool showRecent;
	protected int buttonCount;
	protected TutorialState tutorialState = TutorialState.None;
	protected float bounceTime;

	// The drawer tucks behind the panel when closed and slides out to the left when open.
	protected const float DRAWER_WIDTH = 6.6f;
	protected const float DRAWER_HEIGHT = 5.6f;
	protected const float QUICK_USE_WIDTH = 1.6f;
	protected const float CLOSED_X = 0.2f;
	protected const float DRAWER_Y = 0.3f;
	protected const float DRAWER_Z = 0.5f;

	public DDGameObject QuickUsePanel { get { return quickUsePanel; } }
	public bool IsOpen { get { return isOpen; } }
	public bool IsHidden { get { return isHidden; } }

	/// <summary>
	/// Shows or hides the recent-actions column; the panel lays its buttons out again after.
	/// </summary>
	public bool ShowRecent
	{
		get { return showRecent; }
		set
		{
			showRecent = value;
			PlaceDrawer();
		}
	}

	public static ItemDrawerPanel CreateNew(EnemySelectedInfoPanel _parentPanel, out SpriteBase _drawerSprite)
	{
		ItemDrawerPanel drawer = new GameObject("Item Drawer").AddComponent<ItemDrawerPanel>();
		_parentPanel.AddChild(drawer);
		drawer.transform.localPosition = new Vector3(CLOSED_X, DRAWER_Y, DRAWER_Z);

		drawer.drawerSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(213f, 215f, 315f, 289f), DRAWER_WIDTH, DRAWER_HEIGHT, 12, 12, 12, 12);
		drawer.AddChild(drawer.drawerSprite);
		drawer.drawerSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		// A collider on the drawer's back keeps presses on it from reaching the grid below.
		drawer.drawerSprite.gameObject.AddComponent(typeof(BoxCollider));

		drawer.quickUsePanel = DDGameObject.CreateNew(QUICK_USE_WIDTH, DRAWER_HEIGHT);
		drawer.AddChild(drawer.quickUsePanel);
		drawer.quickUseSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(213f, 215f, 315f, 289f), QUICK_USE_WIDTH, DRAWER_HEIGHT, 12, 12, 12, 12);
		drawer.quickUsePanel.AddChild(drawer.quickUseSprite);
		drawer.quickUseSprite.transform.localPosition = new Vector3(0f, 0f, 0f);

		drawer.width = DRAWER_WIDTH;
		drawer.height = DRAWER_HEIGHT;
		drawer.isOpen = false;
		drawer.isHidden = false;
		drawer.PlaceDrawer();
		// Set after the first placement: the parent only holds the drawer once this returns.
		drawer.parentPanel = _parentPanel;

		_drawerSprite = drawer.drawerSprite;
		return drawer;
	}

	/// <summary>
	/// Back to the closed, shown drawer, as when the panel is first opened.
	/// </summary>
	public void Reset()
	{
		isOpen = false;
		isHidden = false;
		PlaceDrawer();
	}

	public void Hide()
	{
		isHidden = true;
		PlaceDrawer();
	}

	public void UnHide()
	{
		isHidden = false;
		PlaceDrawer();
	}

	public void ToggleOpen()
	{
		if (isOpen)
		{
			Close();
		}
		else
		{
			Open();
		}
	}

	public void Open()
	{
		isOpen = true;
		// Opening is the step the tutorial waits for.
		SetTutorialState(TutorialState.None);
		PlaceDrawer();
	}

	public void Close()
	{
		isOpen = false;
		PlaceDrawer();
	}

	/// <summary>
	/// The number of item buttons the panel has laid out in the drawer.
	/// </summary>
	public void SetButtonCount(int _count)
	{
		buttonCount = _count;
	}

	public int ButtonCount { get { return buttonCount; } }

	/// <summary>
	/// Bounce makes the closed drawer nudge out and sparkle, to show the player it opens.
	/// </summary>
	public void SetTutorialState(TutorialState _state)
	{
		tutorialState = _state;
		itemDrawerSlideoutHighlight highlight = GetComponent<itemDrawerSlideoutHighlight>();
		if (_state == TutorialState.Bounce)
		{
			bounceTime = 0f;
			if (highlight == null)
			{
				gameObject.AddComponent(typeof(itemDrawerSlideoutHighlight));
			}
		}
		else if (highlight != null)
		{
			Object.Destroy(highlight);
		}
		PlaceDrawer();
	}

	/// <summary>
	/// Puts the drawer where its state says, and the recent column beside it.
	/// </summary>
	protected void PlaceDrawer()
	{
		float x = CLOSED_X;
		if (isOpen)
		{
			x = CLOSED_X - DRAWER_WIDTH + 0.4f;
			if (showRecent)
			{
				x -= QUICK_USE_WIDTH;
			}
		}
		if (isHidden)
		{
			x = CLOSED_X;
		}
		transform.localPosition = new Vector3(x, DRAWER_Y, DRAWER_Z);

		if (showRecent && isOpen && !isHidden)
		{
			quickUsePanel.transform.localPosition = new Vector3(-QUICK_USE_WIDTH, 0f, 0f);
		}
		else
		{
			quickUsePanel.MoveOffScreen();
		}

		if (parentPanel != null)
		{
			parentPanel.SetShadowEffects();
		}
	}

	public override void Update()
	{
		base.Update();
		if (tutorialState == TutorialState.Bounce && !isOpen && !isHidden)
		{
			// Nudges out by up to half a unit, about once a second.
			bounceTime += Time.deltaTime;
			float nudge = Mathf.Abs(Mathf.Sin(bounceTime * 3f)) * 0.5f;
			transform.localPosition = new Vector3(CLOSED_X - nudge, DRAWER_Y, DRAWER_Z);
		}
	}
}
