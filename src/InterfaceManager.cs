using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The gameplay scene's interface root, added by GameManager. It owns the panel stack (with the
/// player's inventory as panel 0) and the path manager, and turns the raw mouse over the dungeon
/// into grid events: MouseOverGridEvent when the pointer enters a tile, GridClickEvent /
/// GridDoubleClickEvent / GridRightClickEvent for presses on the grid, OffGridClickEvent for
/// presses beside it. Nothing reaches the grid while the pointer is over a button, a popup is
/// up, a blocking panel is open, or clicks are blocked for the frame.
/// </summary>
public class InterfaceManager : MonoBehaviour
{
	protected TabbedPanelStack panelStack;
	public PathManager pathManager;

	protected InterfaceHandler interfaceHandler;
	protected PlayerInventoryPanel inventoryPanel;

	// Panels that take all input while open (touch mode boon and effect panels).
	protected List<InfoPanelBase> compoundBlockingPanels = new List<InfoPanelBase>();

	protected int mouseGridX = -1000;
	protected int mouseGridY = -1000;

	protected bool itemDragIsHappening;
	protected bool blockClicks;

	// Last grid press, for double clicks.
	protected float lastClickTime = -10f;
	protected int lastClickX = -1000;
	protected int lastClickY = -1000;

	// The dungeon takes the left 20 by 20 units of the screen; the panels sit to its right.
	public const float DUNGEON_AREA_SIZE = 20f;
	protected const float DOUBLE_CLICK_TIME = 0.5f;

	public TabbedPanelStack PanelStack { get { return panelStack; } }

	public PlayerInventoryPanel InventoryPanel { get { return inventoryPanel; } }

	public bool ItemDragIsHappening
	{
		get { return itemDragIsHappening; }
		set { itemDragIsHappening = value; }
	}

	/// <summary>
	/// The shared piety log panel.
	/// </summary>
	public GodActiveInfoPanel PietyPanel
	{
		get { return GodActiveInfoPanel.CreateNew(); }
	}

	/// <summary>
	/// The tile under the pointer, as last sent in a MouseOverGridEvent.
	/// </summary>
	public int MouseGridX { get { return mouseGridX; } }
	public int MouseGridY { get { return mouseGridY; } }

	public bool IsBlocked
	{
		get { return compoundBlockingPanels.Count > 0 || (interfaceHandler != null && interfaceHandler.PopupCount > 0); }
	}

	private void Awake()
	{
		panelStack = TabbedPanelStack.CreateNew();
		panelStack.name = "PanelStack";
		pathManager = new PathManager();

		interfaceHandler = new InterfaceHandler(this);
		EventManager.AddHandler(interfaceHandler);
	}

	private void Start()
	{
		inventoryPanel = PlayerInventoryPanel.CreateNew();
		panelStack.AddPanel(inventoryPanel, true);
	}

	private void Update()
	{
		if (GameManager.gridManager == null || GameManager.gridManager.CurrentGrid == null || Camera.main == null)
		{
			return;
		}

		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		bool overDungeon = mouseWorld.x >= 0f && mouseWorld.x < DUNGEON_AREA_SIZE
			&& mouseWorld.y >= 0f && mouseWorld.y < DUNGEON_AREA_SIZE
			&& !ButtonAttach.MouseIsOverButton
			&& !IsBlocked;
		if (!overDungeon)
		{
			return;
		}

		// Tiles are one unit square, counted from the grid's corner.
		int gridX = Mathf.FloorToInt(mouseWorld.x - grid.transform.position.x);
		int gridY = Mathf.FloorToInt(mouseWorld.y - grid.transform.position.y);
		bool inBounds = grid.InBounds(gridX, gridY);

		if (inBounds && (gridX != mouseGridX || gridY != mouseGridY))
		{
			mouseGridX = gridX;
			mouseGridY = gridY;
			EventManager.AddEvent(new MouseOverGridEvent(new GridPos(gridX, gridY)));
		}

		if (blockClicks)
		{
			return;
		}

		if (Input.GetMouseButtonDown(0))
		{
			if (inBounds)
			{
				EventManager.AddEvent(new GridClickEvent(new GridPos(gridX, gridY), false));
				if (Time.time - lastClickTime < DOUBLE_CLICK_TIME && gridX == lastClickX && gridY == lastClickY)
				{
					EventManager.AddEvent(new GridDoubleClickEvent(new GridPos(gridX, gridY)));
					// A third quick press starts a new pair.
					lastClickTime = -10f;
				}
				else
				{
					lastClickTime = Time.time;
				}
				lastClickX = gridX;
				lastClickY = gridY;
			}
			else
			{
				EventManager.AddEvent(new OffGridClickEvent());
			}
		}

		if (Input.GetMouseButtonDown(1) && inBounds)
		{
			EventManager.AddEvent(new GridRightClickEvent(new GridPos(gridX, gridY)));
		}
	}

	private void LateUpdate()
	{
		blockClicks = false;
	}

	/// <summary>
	/// Forgets the tile under the pointer, so the next frame sends MouseOverGridEvent again even
	/// if the pointer has not moved (after the grid changes under it).
	/// </summary>
	public void MakeMousePositionInvalid()
	{
		mouseGridX = -1000;
		mouseGridY = -1000;
	}

	/// <summary>
	/// Ignores presses for the rest of this frame, so the click that closed a panel does not also
	/// reach the grid.
	/// </summary>
	public void BlockClicksThisFrame()
	{
		blockClicks = true;
	}

	public void AddCompoundBlockingPanel(InfoPanelBase _panel)
	{
		if (!compoundBlockingPanels.Contains(_panel))
		{
			compoundBlockingPanels.Add(_panel);
		}
	}

	public void RemoveCompoundBlockingPanel(InfoPanelBase _panel, bool _blockClicksThisFrame)
	{
		compoundBlockingPanels.Remove(_panel);
		if (_blockClicksThisFrame)
		{
			BlockClicksThisFrame();
		}
	}

	public InterfaceAnchor GetInterfaceAnchor(string _name)
	{
		return InterfaceAnchor.Find(_name);
	}

	private void OnDestroy()
	{
		if (interfaceHandler != null)
		{
			EventManager.RemoveHandler(interfaceHandler);
		}
	}
}
