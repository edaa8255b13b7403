using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ring of action buttons around a tile (talk, attack, usable items), for choosing what to do with
/// an enemy, a wall or a shop. The slice under the pointer is selected; letting go does its action
/// and closes the ring. One shared panel, made by GameManager and opened with Open.
/// </summary>
public class RadialSelectionPanel : InfoPanelBase
{
	/// <summary>
	/// The tile the ring was opened on.
	/// </summary>
	public GridPos gridPos = new GridPos(-1, -1);

	protected List<RadialMenuButton> buttons = new List<RadialMenuButton>();
	protected int buttonsInUse;
	protected RadialMenuButton selectedButton;
	protected bool isOpen;

	protected const float RADIUS = 2.4f;
	protected const float RING_Z = -7f;

	private static RadialSelectionPanel myPanel;

	public bool IsOpen { get { return isOpen; } }

	public static RadialSelectionPanel CreateNew()
	{
		if (myPanel == null)
		{
			myPanel = new GameObject("RadialSelectionPanel").AddComponent<RadialSelectionPanel>();
			myPanel.PopulatePanel();
		}
		myPanel.Close();
		return myPanel;
	}

	public static RadialSelectionPanel Instance { get { return myPanel; } }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Opens the ring on a tile: talk or attack when an enemy stands there, then every item the
	/// player could use on it, in button priority order.
	/// </summary>
	public void Open(GridPos _gridPos, EnemyBase _enemy, RadialTargetType _targetType)
	{
		gridPos = _gridPos;
		buttonsInUse = 0;

		if (_enemy != null)
		{
			RadialMenuButton actionButton = NextButton();
			if (_enemy.Effects.CheckEffect(typeof(PacifistEffect)))
			{
				actionButton.SetAsTalkButton(_enemy);
			}
			else
			{
				actionButton.SetAsAttackButton(_enemy);
			}
		}

		foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems())
		{
			if (item.Usable)
			{
				NextButton().SetAsItemButton(item, _targetType, _enemy);
			}
		}

		// Slices go in button priority order.
		buttons.Sort(0, buttonsInUse, null);
		for (int i = buttonsInUse; i < buttons.Count; i++)
		{
			buttons[i].Visible = false;
			buttons[i].MoveOffScreen();
		}

		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Vector3 centre = grid.transform.position + new Vector3(gridPos.x + 0.5f, gridPos.y + 0.5f, 0f);
		Position = new Vector3(centre.x, centre.y, RING_Z);

		float anglePerSlice = (buttonsInUse > 0) ? Mathf.PI * 2f / buttonsInUse : 0f;
		for (int i = 0; i < buttonsInUse; i++)
		{
			float angle = anglePerSlice * i;
			RadialMenuButton button = buttons[i];
			button.Visible = true;
			button.Position = Position + new Vector3(Mathf.Sin(angle) * RADIUS - button.HalfWidth, Mathf.Cos(angle) * RADIUS - button.HalfHeight, -0.1f);
			button.SetMarkerAngle(angle, anglePerSlice, RADIUS + 1.2f);
		}

		selectedButton = null;
		isOpen = true;
		Visible = true;
	}

	private RadialMenuButton NextButton()
	{
		if (buttonsInUse >= buttons.Count)
		{
			RadialMenuButton button = RadialMenuButton.CreateNew(this);
			AddChild(button);
			buttons.Add(button);
		}
		buttonsInUse++;
		return buttons[buttonsInUse - 1];
	}

	public void Close()
	{
		if (selectedButton != null)
		{
			selectedButton.Deselect();
			selectedButton = null;
		}
		isOpen = false;
		Visible = false;
		MoveOffScreen();
	}

	/// <summary>
	/// The slice under the pointer is the selected one; letting go acts on it.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (!isOpen || buttonsInUse == 0)
		{
			return;
		}

		Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Vector2 offset = new Vector2(mouse.x - Position.x, mouse.y - Position.y);
		RadialMenuButton pointed = null;
		if (offset.x * offset.x + offset.y * offset.y > 0.25f)
		{
			// Clockwise from straight up, as the buttons are laid out.
			float angle = Mathf.Atan2(offset.x, offset.y);
			if (angle < 0f)
			{
				angle += Mathf.PI * 2f;
			}
			float anglePerSlice = Mathf.PI * 2f / buttonsInUse;
			int slice = Mathf.FloorToInt((angle + anglePerSlice * 0.5f) / anglePerSlice) % buttonsInUse;
			pointed = buttons[slice];
		}

		if (pointed != selectedButton)
		{
			if (selectedButton != null)
			{
				selectedButton.Deselect();
			}
			selectedButton = pointed;
			if (selectedButton != null)
			{
				selectedButton.Select();
			}
		}

		if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
		{
			RadialMenuButton chosen = selectedButton;
			Close();
			if (chosen != null)
			{
				chosen.DoAction();
			}
		}
	}
}
