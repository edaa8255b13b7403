/*
 * A single reused popup lets the player choose an inventory item to apply a compression or
 * transmutation seal to. CreateNew builds the panel and adds its event handler only once. Every
 * call stores the seal being used, rebuilds the grid of toggle buttons from the player's filtered
 * inventory, shows the panel and registers it as a popup. Each grid button raises
 * UISetInventoryItemToUse with its item on mouse release. SetSelection shows a chosen item in the
 * info panel and wires the use button. Destroy only hides and unregisters the panel, so the next
 * CreateNew reuses the same instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class UseOnInventoryPanel : InfoPanelBase {
	protected List<PrepOverlayToggleButton> buttons;
	protected ItemInfoPanel infoPanel;
	protected PaperTextButton useButton;
	protected PaperTextButton cancelButton;
	protected TextMeshBase header;
	/// <summary>
	/// Set by CreateNew before RefreshPanel runs. RefreshPanel and SetSelection both branch on its
	/// runtime type, so it must be non-null before either is called.
	/// </summary>
	protected InventoryItem itemBeingUsed; // considered passing this as a param and only potentially saving it
	// but what would be the point? The instant highlighting is helpful, and we don't know that there is ever another
	// item we'd want to use on inventory
	// Actually, there definitely are exceptions, such as transmutation_seal and compression_seal items
	private static UseOnInventoryPanel myPanel;
	/// <summary>
	/// FireToggleOff is false, so only toggling a button on fires from the group.
	/// </summary>
	private ToggleButtonGroup buttonGroup;
	/// <summary>
	/// Single spacing unit for the panel edges, for the gaps between grid buttons and for the
	/// placement of the use and cancel buttons.
	/// </summary>
	protected float edgeMargin = 0.2f; //used for panel edges
	
	/// <summary>
	/// The instance is cached in myPanel and reused, so its removal rule is set to Never.
	/// </summary>
	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// Only the first call creates the GameObject and adds a handler, so later calls never register
	/// a second handler. Every call replaces the item, rebuilds the layout and registers the popup
	/// again with 0.3f.
	/// </summary>
	public static UseOnInventoryPanel CreateNew(InventoryItem _itemBeingUsed) {
		if(myPanel == null) {
			GameObject PanelInstance = new GameObject("Use On Inventory Panel");
			var panelComponent = PanelInstance.AddComponent(typeof(UseOnInventoryPanel)) as UseOnInventoryPanel;
			panelComponent.PopulatePanel();
			myPanel = panelComponent;
			EventManager.AddHandler(new UseOnInventoryPanelHandler(myPanel));
		}
		myPanel.itemBeingUsed = _itemBeingUsed;
		myPanel.RefreshPanel();
		myPanel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(myPanel, 0.3f));
		return myPanel;
	}
	/// <summary>
	/// Creates nine grid buttons up front. RefreshPanel adds more when there are more compatible
	/// items, and it never removes any.
	/// </summary>
	protected override void PopulatePanel()
	{
		buttons = new List<PrepOverlayToggleButton>();
		buttonGroup = new ToggleButtonGroup();
		buttonGroup.FireToggleOff = false;
		for (int i = 0; i < 9; i++)
		{
			buttons.Add(PrepOverlayToggleButton.CreateNew(PrepType.Prep));
			buttons[i].OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(9216, 1f, 1f);
			AddChild(buttons[i]);
			buttonGroup.AddButton(buttons[i]);
		}
		infoPanel = ItemInfoPanel.CreateNew(ItemInfoDisplayType.inventory_use, 6.733333f, 2f, 2f);
		infoPanel.DefaultColor = TextManager.DefaultTextColour;
		AddChild(infoPanel);
		SpriteBase manual = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(6.733333f, 2f, 1);
		AddChild(manual);
		useButton = PaperTextButton.CreateNew(3.3333333f, 1f, "use", 0);
		AddChild(useButton);
		cancelButton = PaperTextButton.CreateNew(3.3333333f, 1f, "cancel", 1);
		AddChild(cancelButton);

		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(7.4f, 6f, 0);
		SetBackground(background);
		// This runs after SetBackground because it reads backGround. With a background 7.4 wide
		// and a manual 6.733333 wide, the manual's x is 3.7 - 3.3666665, about 0.33, which centres
		// it in the bottom strip.
		manual.transform.localPosition = new Vector3(backGround.HalfWidth - manual.HalfWidth, edgeMargin, 0f);

		// Setup header (instructions)
		header = TextMeshBase.CreateNew("fonts/DDcalli_18");
		header.Width = 7.0666666f;
		AddChild(header);
		header.DefaultColor = TextManager.DefaultTextColour;
	}
	
	/// <summary>
	/// Each item in the player's inventory passes through a filter that depends on the seal type. A
	/// compression seal accepts non-stackable items that are not compression seals. A transmutation
	/// seal accepts items with ConversionValue of 0 or more that are not transmutation seals.
	/// Because itemBeingUsed has a single type, an item is added to the list at most once.
	/// </summary>
	public override void RefreshPanel() {
		transform.position = new Vector3(8f, 8f, -5f);
		// Refresh buttons
		List<InventoryItem> compatibleItems = new List<InventoryItem>();
		List<InventoryItem> allItems = GameManager.player.Inventory.GetAllItems();
		for (int i = 0; i < allItems.Count; ++i)
		{
			if (itemBeingUsed.GetType() == typeof(CompressionSealItem) && (allItems[i].ItemType & InventoryItemType.Stackable) == 0 &&
				allItems[i].GetType() != typeof(CompressionSealItem))
				compatibleItems.Add(allItems[i]);
			if (itemBeingUsed.GetType() == typeof(TransmutationSealItem) && allItems[i].ConversionValue >= 0 &&
				allItems[i].GetType() != typeof(TransmutationSealItem))
				compatibleItems.Add(allItems[i]);
		}
		// The button list only grows. Surplus buttons stay off screen after the next loop.
		while(compatibleItems.Count > buttons.Count)
		{
			PrepOverlayToggleButton newButton = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
			buttons.Add(newButton);
			newButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(9216, 1f, 1f);
			AddChild(newButton);
			buttonGroup.AddButton(newButton);			
		}

		// Move them offscreen; then move inventory items onscreen
		for(int i = 0; i < buttons.Count; ++i)
		{
			// Every button is hidden first, and only indices below compatibleItems.Count are
			// placed again. Buttons left over from a longer earlier list therefore stay hidden.
			buttons[i].MoveOffScreen();
		}
		
		// Width here is the width of the background set last time, which is 7.4 after the first
		// refresh. A button 1 wide would give floor(7.2 / 1.2) = 6 columns.
		int columns = Mathf.FloorToInt((Width - edgeMargin) / (buttons[0].Width + edgeMargin));
		// Seven items over six columns gives 2 rows. No compatible items gives 0 rows, so no
		// buttons are placed.
		int rows = Mathf.CeilToInt((float) compatibleItems.Count / (float) columns);
		// Height from the panel origin to the top of the grid. The 2f and its surrounding margins
		// reserve the 2-tall bottom strip used by the manual and info panel.
		float prepButtonsStop = rows * (buttons[0].Height + edgeMargin) + edgeMargin + 2f + edgeMargin; // double edge margin is spacer between sets of buttons
		
		for(int j = 0; j < rows; ++j)
		{
			for(int i = 0; i < columns; ++i)
			{
				int index = (j * columns) + i;
				if (compatibleItems.Count > index)
				{
					buttons[index].OverlayIcon = compatibleItems[index].CreateSprite(1f, 1f);
					// Row 0 sits just under prepButtonsStop, and each further row j steps down by
					// a button height plus a margin.
					buttons[index].transform.localPosition = new Vector3((edgeMargin) + ((edgeMargin + edgeMargin +  buttons[index].Width) * i), prepButtonsStop - (edgeMargin + buttons[index].Height) - ((edgeMargin + buttons[index].Height) * j), -0.3f);			
					// The old handler is removed before the new one is added, so repeated
					// refreshes do not pile several item selections onto one button.
					buttons[index].RemoveEvent(InputEventType.MouseRelease, typeof(UISetInventoryItemToUse));
					buttons[index].AddEvent(InputEventType.MouseRelease, typeof(UISetInventoryItemToUse), new object[] { compatibleItems[index] });		
				}
			}
		}
		// 3.3666666 is half of the info panel's 6.733333 width, so this centres it horizontally.
		infoPanel.transform.localPosition = new Vector3(HalfWidth - 3.3666666f, edgeMargin, 1f);
		
		header.Text =  "Use " + itemBeingUsed.Name + " on:";
		// The header sits above the grid, and prepButtonsStop then grows by the header's height
		// plus a margin to become the full background height.
		header.transform.localPosition = new Vector3((edgeMargin), prepButtonsStop + header.Height, -0.1f);
		prepButtonsStop += header.Height + edgeMargin;
		
		// The background is rebuilt to fit the new height at a fixed 7.4 width.
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(7.4f, prepButtonsStop, 0);
		SetBackground(background);
		// Both buttons sit below y = 0, with use at the left edge and cancel at the right.
		useButton.transform.localPosition = new Vector3(edgeMargin, -edgeMargin - useButton.Height, -0.1f);
		cancelButton.transform.localPosition = new Vector3(Width - edgeMargin - cancelButton.Width, -edgeMargin - cancelButton.Height, -0.1f);
		// Events are cleared before the close event is added, so refreshes do not stack duplicate
		// close handlers.
		cancelButton.ClearAllEvents();
		cancelButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });
		// Stays disabled until SetSelection wires an action for a chosen item.
		useButton.ButtonEnabled = false;
	}
	
	/// <summary>
	/// The GameObject is not destroyed. myPanel still refers to it, so CreateNew reuses it.
	/// </summary>
	public override void Destroy() {
		MoveOffScreen();
		EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
	}
	
	/// <summary>
	/// Rebuilds the use button's events from scratch for the chosen item. Both seal types add
	/// InventoryTryUseItemEvent with the seal's slot and the seal itself. A transmutation seal then
	/// adds TransmuteItemEvent. A compression seal adds ShrinkItemEvent unless the player's class
	/// is ClassRatMonarch. A close event for this panel is always added last.
	/// </summary>
	public void SetSelection(InventoryItem _inventoryItem)
	{
		// set the info panel
		infoPanel.transform.localPosition = new Vector3(HalfWidth - 3.3666666f, edgeMargin + edgeMargin, -0.5f);
		infoPanel.ChangeItem(_inventoryItem);
		
		useButton.ClearAllEvents();
		if(itemBeingUsed.GetType() == typeof(TransmutationSealItem))
		{
			useButton.AddEvent(InputEventType.MouseRelease, typeof(InventoryTryUseItemEvent), new object[] { GameManager.player.Inventory.GetItemSlot(itemBeingUsed), itemBeingUsed});
			useButton.AddEvent(InputEventType.MouseRelease, typeof(TransmuteItemEvent), new object[] { itemBeingUsed, _inventoryItem });
		}
		if(itemBeingUsed.GetType() == typeof(CompressionSealItem))
		{
			useButton.AddEvent(InputEventType.MouseRelease, typeof(InventoryTryUseItemEvent), new object[] { GameManager.player.Inventory.GetItemSlot(itemBeingUsed), itemBeingUsed});
			if(GameManager.player.Class.GetType() != typeof(ClassRatMonarch))
			{
				useButton.AddEvent(InputEventType.MouseRelease, typeof(ShrinkItemEvent), new object[] { itemBeingUsed, _inventoryItem });
			}
		}
		useButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });
		useButton.ButtonEnabled = true;
	}
}
