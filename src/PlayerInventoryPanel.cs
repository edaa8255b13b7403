using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Panel 0 of the gameplay panel stack: one button per inventory slot, showing the slot's item and
/// how many it holds. A slot's button raises the inventory events: InventoryBeginClickItemEvent on
/// press, InventoryTryUseItemEvent on release, InventoryMouseOver/ExitItemEvent on hover, and for
/// a drag InventoryDragItemEvent when the pointer leaves the pressed slot, then
/// InventoryDragReleaseEvent or InventoryDragReleaseAbortedEvent when it is let go. An item let go
/// over the conversion spot is converted (PlayerConvertItemEvent with its conversion value).
/// </summary>
public class PlayerInventoryPanel : InfoPanelBase
{
	protected List<ButtonBase> slotButtons = new List<ButtonBase>();
	protected List<SpriteBase> itemSprites = new List<SpriteBase>();
	protected List<TextMeshBase> countTexts = new List<TextMeshBase>();
	protected TextMeshBase titleText;
	protected ButtonBase convertButton;

	// Set by InterfaceHandler when the inventory changes; the panel redraws at the end of the frame.
	protected bool needsRefresh;

	// The slot pressed and not yet released, for drags.
	protected int pressedSlot = -1;
	protected bool dragging;

	protected const int SLOTS_PER_ROW = 4;
	protected const float SLOT_SIZE = 1.4f;
	protected const float SLOT_SPACING = 1.55f;

	protected PlayerInventoryPanel()
	{ }

	public static PlayerInventoryPanel CreateNew()
	{
		PlayerInventoryPanel panel = new GameObject("Player Inventory Panel").AddComponent<PlayerInventoryPanel>();
		panel.PopulatePanel();
		panel.RefreshPanel();
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29696, 6.9333334f, 9.6f));
		spriteNumber = 0;
		tabImageNum = -1;

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(titleText);
		titleText.Text = textManager.GetText("UI_Inventory_Header");
		titleText.transform.localPosition = new Vector3(0.4f, Height - 0.3f, -0.1f);

		// The conversion spot, below the slots.
		convertButton = ButtonBase.CreateNew(SLOT_SIZE * 2f, SLOT_SIZE, SpriteLoader.GetSpriteLoader().CreateBlankSprite(SLOT_SIZE * 2f, SLOT_SIZE, false));
		convertButton.name = "ConvertSpot";
		convertButton.PlaySounds = false;
		convertButton.ToolTip = textManager.GetText("UI_Inventory_Convert_Tooltip");
		AddChild(convertButton);
		convertButton.transform.localPosition = new Vector3(Width - 0.4f - SLOT_SIZE * 2f, 0.4f, -0.1f);
		TextMeshBase convertText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		convertButton.AddChild(convertText);
		convertText.Text = textManager.GetText("UI_Inventory_Convert");
		convertText.transform.localPosition = new Vector3(0.2f, SLOT_SIZE - 0.4f, -0.2f);
	}

	/// <summary>
	/// Asks for a redraw at the end of the frame, after the inventory has changed.
	/// </summary>
	public void MarkForRefresh()
	{
		needsRefresh = true;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		needsRefresh = false;
		if (GameManager.player == null || GameManager.player.Inventory == null)
		{
			return;
		}

		Inventory inventory = GameManager.player.Inventory;
		while (slotButtons.Count < inventory.NumSlots)
		{
			AddSlotButton(slotButtons.Count);
		}

		for (int i = 0; i < slotButtons.Count; i++)
		{
			InventorySlot slot = (i < inventory.NumSlots) ? inventory.GetSlot(i) : null;
			ShowSlot(i, slot);
		}
	}

	private void AddSlotButton(int _index)
	{
		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		ButtonBase slotButton = ButtonBase.CreateNew(SLOT_SIZE, SLOT_SIZE, loader.CreateBlankSprite(SLOT_SIZE, SLOT_SIZE, false));
		slotButton.name = "InventorySlot" + _index;
		slotButton.PlaySounds = false;
		AddChild(slotButton);
		slotButton.transform.localPosition = new Vector3(0.4f + (_index % SLOTS_PER_ROW) * SLOT_SPACING, Height - 2.2f - (_index / SLOTS_PER_ROW) * SLOT_SPACING, -0.1f);
		slotButtons.Add(slotButton);

		itemSprites.Add(null);

		TextMeshBase countText = TextMeshBase.CreateNew("fonts/Arial 16", Color.white);
		slotButton.AddChild(countText);
		countText.transform.localPosition = new Vector3(SLOT_SIZE - 0.5f, 0.4f, -0.2f);
		countTexts.Add(countText);
	}

	private void ShowSlot(int _index, InventorySlot _slot)
	{
		ButtonBase slotButton = slotButtons[_index];
		slotButton.ClearAllEvents();
		slotButton.SetGlow(false);

		if (itemSprites[_index] != null)
		{
			itemSprites[_index].Destroy();
			itemSprites[_index] = null;
		}

		InventoryItem item = (_slot == null) ? null : _slot.Item;
		if (item == null)
		{
			slotButton.ToolTip = string.Empty;
			countTexts[_index].Text = string.Empty;
			return;
		}

		SpriteBase itemSprite = item.CreateSprite(SLOT_SIZE - 0.2f, SLOT_SIZE - 0.2f);
		slotButton.AddChild(itemSprite);
		itemSprite.transform.localPosition = new Vector3(0.1f, 0.1f, -0.1f);
		itemSprites[_index] = itemSprite;

		countTexts[_index].Text = (_slot.Count > 1) ? _slot.Count.ToString() : string.Empty;
		slotButton.ToolTip = item.Name + "\n" + item.Description;

		slotButton.AddEvent(InputEventType.MouseClick, typeof(InventoryBeginClickItemEvent), _slot, item);
		slotButton.AddEvent(InputEventType.MouseRelease, typeof(InventoryTryUseItemEvent), _slot, item);
		slotButton.AddEvent(InputEventType.MouseOver, typeof(InventoryMouseOverItemEvent), _slot, item);
		slotButton.AddEvent(InputEventType.MouseOut, typeof(InventoryMouseExitItemEvent), _slot, item);
		slotButton.AddEvent(InputEventType.MouseDragRelease, typeof(InventoryDragReleaseEvent), _slot, item);
		slotButton.AddEvent(InputEventType.MouseDragAborted, typeof(InventoryDragReleaseAbortedEvent), item);

		if (GameManager.player.Inventory.IsGlowing(item.GetType()))
		{
			slotButton.SetGlow(true);
		}
	}

	public override void Update()
	{
		base.Update();

		// A press on a slot that leaves it while held is a drag of that slot's item.
		if (Input.GetMouseButtonDown(0))
		{
			pressedSlot = -1;
			dragging = false;
			for (int i = 0; i < slotButtons.Count; i++)
			{
				if (slotButtons[i].IsUnderMouse)
				{
					pressedSlot = i;
					break;
				}
			}
		}
		else if (pressedSlot >= 0 && Input.GetMouseButton(0))
		{
			if (!dragging && !slotButtons[pressedSlot].IsUnderMouse)
			{
				InventorySlot slot = GameManager.player.Inventory.GetSlot(pressedSlot);
				if (slot != null && slot.Item != null)
				{
					dragging = true;
					GameManager.interfaceManager.ItemDragIsHappening = true;
					EventManager.AddEvent(new InventoryDragItemEvent(slot, slot.Item));
				}
			}
		}
		else if (!Input.GetMouseButton(0))
		{
			// Let go over the conversion spot: an item with a conversion value (not negative) is
			// given up for its points.
			if (dragging && Input.GetMouseButtonUp(0) && convertButton.IsUnderMouse)
			{
				InventorySlot slot = GameManager.player.Inventory.GetSlot(pressedSlot);
				if (slot != null && slot.Item != null && slot.Item.ConversionValue >= 0)
				{
					EventManager.AddEvent(new PlayerConvertItemEvent(GameManager.player, slot.Item, slot.Item.ConversionValue));
				}
				GameManager.interfaceManager.ItemDragIsHappening = false;
			}
			pressedSlot = -1;
			dragging = false;
		}
	}

	public void LateUpdate()
	{
		if (needsRefresh)
		{
			RefreshPanel();
		}
	}

	/// <summary>
	/// Marks the slot holding an item of the type, showing the player where a conversion comes
	/// from.
	/// </summary>
	public void ShowConversionGlowTrail(Type _itemType)
	{
		if (GameManager.player == null)
		{
			return;
		}
		Inventory inventory = GameManager.player.Inventory;
		for (int i = 0; i < slotButtons.Count && i < inventory.NumSlots; i++)
		{
			InventorySlot slot = inventory.GetSlot(i);
			if (slot != null && slot.Item != null && slot.Item.GetType() == _itemType)
			{
				slotButtons[i].SetGlow(true);
			}
		}
	}

	/// <summary>
	/// The inventory stays for the whole run; the stack only hides it.
	/// </summary>
	public override void Destroy()
	{
		MoveOffScreen();
	}
}
