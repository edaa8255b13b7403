/*
 * Builds and keeps up the panel for one building. CreateNew sets the building, then PopulatePanel
 * makes the fixed texts, buttons and sub-panels once, then RefreshPanel rebuilds the parts that
 * follow the building and kingdom state and calls Layout to stack them and size the background. A
 * BuildingPanelHandler is registered while populating and removed in Destroy, and it acts only on
 * events that name this panel or its building. Each frame, Update turns mouse input into close,
 * drag and drop events for loot items over lockers and veto slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A building's panel in the kingdom: its name and description, the upgrade on offer (what it
/// brings, its cost and a button to pay for it), the veto slots of buildings that deal in loot,
/// and the building's own sections (panels). The close button and a right click close it. A
/// building with lockers shows them and the lockerable loot brought home: a loot item dragged onto
/// a locker or a veto slot is offered to the sales handler.
/// </summary>
public class BuildingPanel_Base : InfoPanelBase
{
	/// <summary>
	/// Must be set before PopulatePanel, because the upgrade button's event captures it there.
	/// </summary>
	protected BuildingBase building;
	protected List<BuildingSubPanel_Base> panels;
	/// <summary>
	/// Only ever grows, and index i stands for KingdomManager.kingdom.VetoItems[i]; buttons past
	/// the end of that list stay but show no item.
	/// </summary>
	protected List<ButtonBase> vetoButtons = new List<ButtonBase>();
	protected BuildingPanelHandler handler;

	protected TextMeshBase titleText;
	protected TextMeshBase descriptionText;
	protected TextMeshBase upgradeText;
	protected PaperTextButton upgradeButton;
	protected PaperTextButton closeButton;
	protected TextMeshBase vetoText;
	protected List<SpriteBase> upgradeSprites = new List<SpriteBase>();
	/// <summary>
	/// Same length and order as vetoButtons, with a null entry wherever a slot is empty.
	/// </summary>
	protected List<SpriteBase> vetoSprites = new List<SpriteBase>();
	protected TextMeshBase lockerText;
	protected List<ButtonBase> lockerButtons = new List<ButtonBase>();
	/// <summary>
	/// Same index as lockerButtons, so Update can map a button under the mouse to its slot.
	/// </summary>
	protected List<BuildingSlot> lockerSlots = new List<BuildingSlot>();
	protected TextMeshBase lootText;
	protected List<PrepOverlayButton> lootButtons = new List<PrepOverlayButton>();
	/// <summary>
	/// Same index as lootButtons; RefreshLockers compares it with the current loot to decide
	/// whether the loot buttons are rebuilt.
	/// </summary>
	protected List<InventoryItem> lootItems = new List<InventoryItem>();
	// The loot button pressed and held, for a drag.
	protected int draggedLoot = -1;

	/// <summary>
	/// In world units; the text width used throughout is PANEL_WIDTH - 2 * MARGIN = 11.
	/// </summary>
	protected const float PANEL_WIDTH = 12f;
	protected const float MARGIN = 0.5f;
	protected const float ICON_SIZE = 1f;

	public BuildingBase Building { get { return building; } }
	public List<BuildingSubPanel_Base> Panels { get { return panels; } }

	/// <summary>
	/// One button per kingdom veto slot, in the order of KingdomObject.VetoItems.
	/// </summary>
	public List<ButtonBase> VetoButtons { get { return vetoButtons; } }

	public static BuildingPanel_Base CreateNew(BuildingBase _building)
	{
		BuildingPanel_Base panel = new GameObject("Building Panel " + _building.Name).AddComponent<BuildingPanel_Base>();
		panel.building = _building;
		// PopulatePanel must run before RefreshPanel, which writes to the texts and buttons it
		// creates.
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
		panels = new List<BuildingSubPanel_Base>();

		// Registered before any button that raises its events exists.
		handler = new BuildingPanelHandler(this);
		EventManager.AddHandler(handler);

		titleText = TextMeshBase.CreateNew("fonts/DDcalli_32", TextDefaultColor);
		AddChild(titleText);
		titleText.Width = PANEL_WIDTH - MARGIN * 2f;

		descriptionText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(descriptionText);
		descriptionText.Width = PANEL_WIDTH - MARGIN * 2f;

		upgradeText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(upgradeText);
		upgradeText.Width = PANEL_WIDTH - MARGIN * 2f;

		upgradeButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Building_Upgrade_Button"), 2, "fonts/DDCalli_18");
		AddChild(upgradeButton);
		// Disabling this button in RefreshPanel is not the only guard: the handler checks
		// CanUpgrade and gold again before upgrading.
		upgradeButton.AddEvent(InputEventType.MouseRelease, typeof(UIBuildingUpgradeEvent), building);

		vetoText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(vetoText);
		vetoText.Width = PANEL_WIDTH - MARGIN * 2f;

		lockerText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(lockerText);
		lootText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(lootText);
		lootText.Width = PANEL_WIDTH - MARGIN * 2f;

		closeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0, "fonts/DDCalli_18");
		AddChild(closeButton);
		closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

		// Only an ExplorerGuild gets a sub-panel, the puzzle list; for any other building panels
		// stays empty.
		if (building is ExplorerGuild)
		{
			BuildingPanel_Puzzles puzzles = BuildingPanel_Puzzles.CreateNew(this, building, PANEL_WIDTH - MARGIN * 2f);
			AddChild(puzzles);
			panels.Add(puzzles);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		titleText.Text = building.Title;
		descriptionText.Text = building.Description;

		// Rebuilt on each refresh so the icons match the current UpgradeSlots.
		foreach (SpriteBase sprite in upgradeSprites)
		{
			sprite.Destroy();
		}
		upgradeSprites.Clear();
		if (building.CanUpgrade)
		{
			upgradeText.Text = string.Format(textManager.GetText("Building_Upgrade_Cost"), building.UpgradeCost);
			foreach (BuildingSlot slot in building.UpgradeSlots)
			{
				SpriteBase sprite = BuildingBase.CreateSlotSprite(slot);
				AddChild(sprite);
				upgradeSprites.Add(sprite);
			}
			// Off when gold is short or while the game is loading, and worked out again on each
			// refresh.
			upgradeButton.ButtonEnabled = KingdomManager.kingdom.Gold >= building.UpgradeCost && !InfoCarrier.GetInfoCarrier().IsLoading;
		}
		else
		{
			upgradeText.Text = string.Empty;
		}

		foreach (SpriteBase sprite in vetoSprites)
		{
			if (sprite != null)
			{
				sprite.Destroy();
			}
		}
		vetoSprites.Clear();
		// True when the building's sales types include the Lockerable flag.
		bool vetoes = (building.SalesItemTypes & InventoryItemType.Lockerable) != (InventoryItemType)0;
		List<System.Type> vetoItems = KingdomManager.kingdom.VetoItems;
		// Example: with 3 veto items and 2 buttons, one button is added; with 1 item and 2
		// buttons, none are removed.
		while (vetoes && vetoButtons.Count < vetoItems.Count)
		{
			ButtonBase vetoButton = ButtonBase.CreateNew(ICON_SIZE, ICON_SIZE, SpriteLoader.GetSpriteLoader().CreateBlankSprite(ICON_SIZE, ICON_SIZE, false));
			vetoButton.PlaySounds = false;
			AddChild(vetoButton);
			vetoButtons.Add(vetoButton);
		}
		vetoText.Text = (vetoes && vetoItems.Count > 0) ? textManager.GetText("Building_Veto_Header") : string.Empty;
		for (int i = 0; i < vetoButtons.Count; i++)
		{
			// Null when the building has no vetoes or the button lies past the end of VetoItems,
			// which leaves that slot shown as empty.
			System.Type vetoed = (vetoes && i < vetoItems.Count) ? vetoItems[i] : null;
			SpriteBase sprite = null;
			// Clears the event of the last refresh, so an emptied slot no longer offers to clear
			// itself.
			vetoButtons[i].ClearAllEvents();
			if (vetoed != null)
			{
				// An instance is built only to get the item's sprite and name.
				InventoryItem item = (InventoryItem)InstanceBuilder.Build(vetoed);
				sprite = item.CreateSprite(ICON_SIZE - 0.2f, ICON_SIZE - 0.2f);
				vetoButtons[i].AddChild(sprite);
				// Insetting by 0.1 centres the 0.8-wide icon in the 1.0-wide button, and the
				// negative z puts it in front.
				sprite.transform.localPosition = new Vector3(0.1f, 0.1f, -0.1f);
				vetoButtons[i].ToolTip = item.Name;
				// A click on a vetoed item asks before clearing the slot.
				vetoButtons[i].AddEvent(InputEventType.MouseRelease, typeof(ConfirmChoiceEvent), textManager.GetText("Building_Veto_ClearConfirm"), typeof(VetoClearConfirmEvent), new object[] { i, this });
			}
			else
			{
				vetoButtons[i].ToolTip = textManager.GetText("Building_Veto_Empty");
			}
			// Added even when null, so vetoSprites keeps the index of vetoButtons.
			vetoSprites.Add(sprite);
		}

		RefreshLockers();

		foreach (BuildingSubPanel_Base panel in panels)
		{
			panel.RefreshPanel();
		}
		Layout();
		// Runs after Layout, once the panel's size is known.
		MoveToCenterOfScreen(-10f);
	}

	/// <summary>
	/// One button per locker slot, showing its item; and one per lockerable loot item type, made
	/// again only when the loot has changed (a button the sales handler disabled stays so).
	/// </summary>
	protected void RefreshLockers()
	{
		// Locker buttons, unlike loot buttons, are rebuilt on every refresh.
		foreach (ButtonBase lockerButton in lockerButtons)
		{
			lockerButton.Destroy();
		}
		lockerButtons.Clear();
		lockerSlots.Clear();
		foreach (BuildingSlot slot in building.Slots)
		{
			if (slot is LockerSlot)
			{
				ButtonBase lockerButton = ButtonBase.CreateNew(ICON_SIZE, ICON_SIZE, SpriteLoader.GetSpriteLoader().CreateBlankSprite(ICON_SIZE, ICON_SIZE, false));
				lockerButton.name = "Locker" + lockerButtons.Count;
				lockerButton.PlaySounds = false;
				AddChild(lockerButton);
				if (slot.Item != null)
				{
					SpriteBase sprite = slot.Item.CreateSprite(ICON_SIZE - 0.2f, ICON_SIZE - 0.2f);
					lockerButton.AddChild(sprite);
					sprite.transform.localPosition = new Vector3(0.1f, 0.1f, -0.1f);
				}
				lockerButton.ToolTip = slot.ListText + "\n" + slot.ToolTip;
				// A click on a filled locker asks before taking its item out; a lost item can be
				// bought back.
				if (slot is LockerSlot_reclaim)
				{
					// Below the cost, the reclaim button gets no event and does nothing when
					// clicked.
					if (KingdomManager.kingdom.Gold >= slot.Cost)
						lockerButton.AddEvent(InputEventType.MouseRelease, typeof(ConfirmChoiceEvent), string.Format(textManager.GetText("AdventurersGuild_Locker_Reclaim"), slot.Cost), typeof(ReclaimLockerEvent), new object[] { slot.Item.GetType(), slot.Cost });
				}
				else if (slot.Item != null)
				{
					lockerButton.AddEvent(InputEventType.MouseRelease, typeof(ConfirmChoiceEvent), textManager.GetText("AdventurersGuild_Locker_RemoveConfirm"), typeof(LockerKillEvent), new object[] { slot.Item.GetType() });
				}
				lockerButtons.Add(lockerButton);
				lockerSlots.Add(slot);
			}
		}
		lockerText.Text = (lockerSlots.Count > 0) ? textManager.GetText("AdventurersGuild_Locker_Meta") : string.Empty;

		List<InventoryItem> loot = new List<InventoryItem>();
		List<System.Type> types = new List<System.Type>();
		// Loot is gathered only for a building with at least one locker; otherwise the list stays
		// empty and any old loot buttons are removed.
		if (lockerSlots.Count > 0 && InfoCarrier.GetInfoCarrier().LootData.loot != null)
		{
			foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
			{
				// One entry per item type, the first seen: two items of the same type give a
				// single button.
				if ((item.ItemType & InventoryItemType.Lockerable) == InventoryItemType.Lockerable && !types.Contains(item.GetType()))
				{
					types.Add(item.GetType());
					loot.Add(item);
				}
			}
		}
		// When the same items come in the same order, the old buttons stay, keeping any disabled
		// state the sales handler set on them.
		if (loot.SequenceEqual(lootItems))
		{
			return;
		}
		foreach (PrepOverlayButton lootButton in lootButtons)
		{
			lootButton.Destroy();
		}
		lootButtons.Clear();
		lootItems = loot;
		foreach (InventoryItem item in lootItems)
		{
			PrepOverlayButton lootButton = PrepOverlayButton.CreateNew(PrepType.Prep);
			lootButton.name = "Loot" + lootButtons.Count;
			AddChild(lootButton);
			lootButton.OverlayIcon = item.CreateSprite(ICON_SIZE, ICON_SIZE);
			lootButton.ToolTip = item.Name + "\n" + item.Description;
			lootButtons.Add(lootButton);
		}
		lootText.Text = (lootItems.Count > 0) ? textManager.GetText("AdventurersGuild_Locker_Loot") : string.Empty;
	}

	/// <summary>
	/// Stacks the panel's parts from the top down and sizes the background to them.
	/// </summary>
	public void Layout()
	{
		// Places are worked out down from the top edge first, then lifted once the height is known.
		List<KeyValuePair<DDGameObject, Vector3>> places = new List<KeyValuePair<DDGameObject, Vector3>>();
		// y is the top of the next free row and only goes down from here; every part is stored
		// relative to the top edge.
		float y = -MARGIN;

		places.Add(Place(titleText, MARGIN, y, -0.1f));
		y -= titleText.Height + 0.2f;
		places.Add(Place(descriptionText, MARGIN, y, -0.1f));
		y -= descriptionText.Height + 0.4f;

		if (building.CanUpgrade)
		{
			places.Add(Place(upgradeText, MARGIN, y, -0.1f));
			y -= upgradeText.Height + 0.2f;
			for (int i = 0; i < upgradeSprites.Count; i++)
			{
				// Texts are placed at y but icons at y - ICON_SIZE, so a row of icons takes
				// ICON_SIZE below the current y.
				places.Add(Place(upgradeSprites[i], MARGIN + i * (ICON_SIZE + 0.2f), y - ICON_SIZE, -0.1f));
			}
			if (upgradeSprites.Count > 0)
			{
				y -= ICON_SIZE + 0.2f;
			}
			places.Add(Place(upgradeButton, MARGIN, y - upgradeButton.Height, -0.2f));
			y -= upgradeButton.Height + 0.4f;
		}
		else
		{
			// Moved away rather than destroyed, because the same button is reused if a later
			// refresh can upgrade.
			upgradeButton.MoveOffScreen();
		}

		if (!string.IsNullOrEmpty(vetoText.Text))
		{
			places.Add(Place(vetoText, MARGIN, y, -0.1f));
			y -= vetoText.Height + 0.2f;
			for (int i = 0; i < vetoButtons.Count; i++)
			{
				places.Add(Place(vetoButtons[i], MARGIN + i * (ICON_SIZE + 0.2f), y - ICON_SIZE, -0.2f));
			}
			y -= ICON_SIZE + 0.4f;
		}
		else
		{
			// Hidden buttons still exist, so Update can see them under the mouse only if they
			// happen to lie there.
			foreach (ButtonBase vetoButton in vetoButtons)
			{
				vetoButton.MoveOffScreen();
			}
		}

		if (lockerSlots.Count > 0)
		{
			places.Add(Place(lockerText, MARGIN, y, -0.1f));
			y -= lockerText.Height + 0.2f;
			for (int i = 0; i < lockerButtons.Count; i++)
			{
				places.Add(Place(lockerButtons[i], MARGIN + i * (ICON_SIZE + 0.2f), y - ICON_SIZE, -0.2f));
			}
			y -= ICON_SIZE + 0.4f;
		}
		if (lootButtons.Count > 0)
		{
			places.Add(Place(lootText, MARGIN, y, -0.1f));
			y -= lootText.Height + 0.2f;
			for (int i = 0; i < lootButtons.Count; i++)
			{
				// Loot buttons are spaced by their own size, not ICON_SIZE.
				places.Add(Place(lootButtons[i], MARGIN + i * (lootButtons[i].Width + 0.2f), y - lootButtons[i].Height, -0.2f));
			}
			// The height of the first button is used for the whole row.
			y -= lootButtons[0].Height + 0.4f;
		}

		foreach (BuildingSubPanel_Base panel in panels)
		{
			places.Add(Place(panel, MARGIN, y, -0.1f));
			y -= panel.Height + 0.4f;
		}

		places.Add(Place(closeButton, PANEL_WIDTH - MARGIN - closeButton.Width, y - closeButton.Height, -0.2f));
		y -= closeButton.Height + MARGIN;

		// Example: title 1 high, description 2, close button 1, nothing else: y runs -0.5, -1.7,
		// -4.1, then -5.6, so the panel is 5.6 high and the title ends at local y 5.1.
		float panelHeight = -y;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, panelHeight, 1));
		backGround.transform.localPosition = new Vector3(0f, 0f, 0.1f);
		foreach (KeyValuePair<DDGameObject, Vector3> place in places)
		{
			// Adding panelHeight turns the stored top-relative places into positions measured from
			// the background's bottom edge.
			place.Key.transform.localPosition = place.Value + new Vector3(0f, panelHeight, 0f);
		}
	}

	private static KeyValuePair<DDGameObject, Vector3> Place(DDGameObject _part, float _x, float _y, float _z)
	{
		return new KeyValuePair<DDGameObject, Vector3>(_part, new Vector3(_x, _y, _z));
	}

	/// <summary>
	/// A loot item held and dragged: the sales handler moves its icon with the pointer, and takes
	/// it when it is let go over a locker or a veto slot.
	/// </summary>
	public override void Update()
	{
		base.Update();
		// A right click anywhere closes the panel, not only a click over it.
		if (Input.GetMouseButtonUp(1))
		{
			EventManager.AddEvent(new UIClosePanelEvent(this));
		}
		if (Input.GetMouseButtonDown(0))
		{
			// Starts a drag on the last enabled loot button under the mouse, or none.
			draggedLoot = -1;
			for (int i = 0; i < lootButtons.Count; i++)
			{
				if (lootButtons[i].ButtonEnabled && lootButtons[i].IsUnderMouse)
				{
					draggedLoot = i;
				}
			}
		}
		else if (draggedLoot >= 0 && draggedLoot < lootButtons.Count && Input.GetMouseButton(0))
		{
			// Sent every frame the button is held, but not on the frame it is pressed.
			EventManager.AddEvent(new DragLockerableItemEvent(lootItems[draggedLoot], lootButtons[draggedLoot]));
		}
		if (Input.GetMouseButtonUp(0) && draggedLoot >= 0)
		{
			// Reset before the drops are sent, so one release gives one drop; every locker and
			// veto button under the mouse gets its own event.
			draggedLoot = -1;
			for (int i = 0; i < lockerButtons.Count; i++)
			{
				if (lockerButtons[i].IsUnderMouse)
				{
					// lockerSlots[i] is the slot of lockerButtons[i], built together in
					// RefreshLockers.
					EventManager.AddEvent(new DragSlotReleaseEvent(building, lockerSlots[i], this));
				}
			}
			foreach (ButtonBase vetoButton in vetoButtons)
			{
				if (vetoButton.IsUnderMouse)
				{
					EventManager.AddEvent(new DragVetoSlotReleaseEvent(this, vetoButton));
				}
			}
		}
	}

	public override void Destroy()
	{
		// Removing the handler stops events for this panel from reaching a destroyed object;
		// nulling it makes a second call skip this.
		if (handler != null)
		{
			EventManager.RemoveHandler(handler);
			handler = null;
		}
		base.Destroy();
	}
}
