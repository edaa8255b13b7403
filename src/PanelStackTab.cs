using UnityEngine;

/// <summary>
/// One tab of a TabbedPanelStack: the panel, its tab button and its place in the row. Only the
/// selected tab's panel is on screen; the others are moved off it, since hidden objects keep their
/// colliders.
/// </summary>
public class PanelStackTab
{
	private TabbedPanelStack stack;
	private InfoPanelBase panel;
	private TabToggleButton button;
	private SpriteBase tabSprite;
	private int tabNumber;
	private int priority;
	private bool selected;
	private bool buttonHidden;
	private Vector3 buttonPosition;

	// The stack takes the screen's right-hand column beside the 20-unit dungeon: the shown panel
	// fills its top half and the tabs run down below it.
	private static readonly Vector3 PANEL_POSITION = new Vector3(20f, 10.2f, -2f);
	private const float TAB_X = 20.4f;
	private const float TAB_TOP = 8.8f;

	public InfoPanelBase Panel { get { return panel; } }
	public TabToggleButton Button { get { return button; } }
	public int TabNumber { get { return tabNumber; } }

	/// <summary>
	/// Lower is more recently used; the stack shows the lowest when the current tab goes.
	/// </summary>
	public int Priority { get { return priority; } set { priority = value; } }

	public PanelStackTab(TabbedPanelStack _stack, InfoPanelBase _panel, TabToggleButton _button, int _tabNumber)
	{
		stack = _stack;
		panel = _panel;
		button = _button;
		tabNumber = _tabNumber;
		priority = 0;

		// Clicking the tab shows its panel.
		button.AddEvent(button.ToggleEventType, typeof(UIChangeTabEvent), stack, tabNumber, false);
		button.Visible = !stack.HiddenTabs;
		buttonHidden = stack.HiddenTabs;

		Refresh();
		Deselect();
	}

	/// <summary>
	/// Places the tab _index steps down the row, _spacing apart.
	/// </summary>
	public void Position(int _index, float _spacing)
	{
		buttonPosition = new Vector3(TAB_X, TAB_TOP - _index * _spacing, -2.2f);
		if (!buttonHidden)
		{
			button.transform.position = buttonPosition;
		}
	}

	/// <summary>
	/// The tab's click names its place, so it is registered again for the new number.
	/// </summary>
	public void SetTabNumber(int _tabNumber)
	{
		tabNumber = _tabNumber;
		button.RemoveEvent(button.ToggleEventType, typeof(UIChangeTabEvent));
		button.AddEvent(button.ToggleEventType, typeof(UIChangeTabEvent), stack, tabNumber, false);
	}

	public void Select()
	{
		selected = true;
		panel.Visible = true;
		panel.transform.position = PANEL_POSITION;
		panel.RefreshPanel();
		button.ToggledOn = true;
		button.LookToggledOn();
	}

	public void Deselect()
	{
		selected = false;
		panel.MoveOffScreen();
		button.ToggledOn = false;
		button.LookToggledOff();
	}

	/// <summary>
	/// Refreshes the panel if it is showing, and the tab's colour and icon.
	/// </summary>
	public void Refresh()
	{
		if (selected)
		{
			panel.RefreshPanel();
		}

		// The tab sheet starts at 12288 (TabbedPanelStack's tab buttons use its cells 1 and 2).
		int tabCell = 12288 | panel.TabSpriteNumber;
		button.SetToggleButtonSprites(tabCell, tabCell, tabCell, tabCell, -1, 0f);

		if (tabSprite != null)
		{
			tabSprite.Destroy();
		}
		tabSprite = panel.GetTabSprite();
		if (tabSprite != null)
		{
			button.AddChild(tabSprite);
			tabSprite.transform.localPosition = new Vector3(button.Width / 2f - tabSprite.HalfWidth, 0.1f, -0.02f);
			tabSprite.Visible = button.Visible;
		}
	}

	public void HideButton()
	{
		buttonHidden = true;
		button.Visible = false;
		button.MoveOffScreen();
	}

	public void ShowButton()
	{
		buttonHidden = false;
		button.Visible = true;
		button.transform.position = buttonPosition;
	}

	/// <summary>
	/// The tab is going: the button stays for the stack's pool, the panel is destroyed.
	/// </summary>
	public void Destroy()
	{
		if (tabSprite != null)
		{
			tabSprite.Destroy();
			tabSprite = null;
		}
		button.RemoveEvent(button.ToggleEventType, typeof(UIChangeTabEvent));
		button.Visible = false;
		button.MoveOffScreen();
		selected = false;
		panel.Destroy();
	}
}
