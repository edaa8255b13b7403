using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The gameplay interface's events, registered by InterfaceManager: tab changes and refreshes of
/// the panel stack, popups (registered, unregistered, closed), panels that go when the player
/// moves, and (as a MouseOverHandler) button tooltips.
/// </summary>
public class InterfaceHandler : MouseOverHandler
{
	protected InterfaceManager interfaceManager;

	protected List<InfoPanelBase> popups = new List<InfoPanelBase>();

	public int PopupCount
	{
		get
		{
			popups.RemoveAll(p => p == null);
			return popups.Count;
		}
	}

	public InterfaceHandler(InterfaceManager _interfaceManager)
		: base(0)
	{
		interfaceManager = _interfaceManager;

		typeList.Add(typeof(UIChangeTabEvent));
		typeList.Add(typeof(UIRefreshTabPanelsEvent));
		typeList.Add(typeof(UIRegisterPopupPanelEvent));
		typeList.Add(typeof(UIUnregisterPopupPanelEvent));
		typeList.Add(typeof(UIClosePanelEvent));
		typeList.Add(typeof(RefreshMouseOverGridEvent));
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(InventoryReAddItemEvent));
		typeList.Add(typeof(InventoryRemoveItemEvent));
		typeList.Add(typeof(InventoryUseItemEvent));
		typeList.Add(typeof(UIChoosePotionEvent));
		typeList.Add(typeof(UIadvanceSpeechBubbleEvent));
	}

	/// <summary>
	/// A speech bubble of several messages goes on to its next one.
	/// </summary>
	public virtual void ProcessGameEvent(UIadvanceSpeechBubbleEvent _event)
	{
		if (_event.panel == null)
		{
			return;
		}
		_event.panel.messageIndex++;
		_event.panel.RefreshPanel();
	}

	/// <summary>
	/// The potion picked becomes the shop's item, and the shop's panel shows it.
	/// </summary>
	public virtual void ProcessGameEvent(UIChoosePotionEvent _event)
	{
		_event.shop.item = _event.item;
		PotionShopInfoPanel.CreateNew(_event.shop);
	}

	public virtual void ProcessGameEvent(UIChangeTabEvent _event)
	{
		_event.panelStack.ShowPanel(_event.tab, true);
	}

	public virtual void ProcessGameEvent(UIRefreshTabPanelsEvent _event)
	{
		interfaceManager.PanelStack.RefreshPanels();
	}

	/// <summary>
	/// A popup sits in front of the screen and keeps the grid from the mouse until it goes.
	/// </summary>
	public virtual void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
	{
		if (_event.panel == null)
		{
			return;
		}
		if (!popups.Contains(_event.panel))
		{
			popups.Add(_event.panel);
		}
		_event.panel.registeredPopup = true;
		if (_event.hasDepth)
		{
			Vector3 position = _event.panel.transform.position;
			_event.panel.transform.position = new Vector3(position.x, position.y, _event.depth);
		}
	}

	public virtual void ProcessGameEvent(UIUnregisterPopupPanelEvent _event)
	{
		Unregister(_event.panel);
	}

	public virtual void ProcessGameEvent(UIClosePanelEvent _event)
	{
		if (_event.panel == null)
		{
			return;
		}
		Unregister(_event.panel);
		_event.panel.Destroy();
		HideTooltips();
	}

	private void Unregister(InfoPanelBase _panel)
	{
		if (_panel == null)
		{
			return;
		}
		popups.Remove(_panel);
		_panel.registeredPopup = false;
	}

	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		RefreshInventory();
	}

	public virtual void ProcessGameEvent(InventoryReAddItemEvent _event)
	{
		RefreshInventory();
	}

	public virtual void ProcessGameEvent(InventoryRemoveItemEvent _event)
	{
		RefreshInventory();
	}

	public virtual void ProcessGameEvent(InventoryUseItemEvent _event)
	{
		RefreshInventory();
	}

	/// <summary>
	/// The inventory model may change after this handler runs, so the panel redraws at the end
	/// of the frame.
	/// </summary>
	private void RefreshInventory()
	{
		if (interfaceManager.InventoryPanel != null)
		{
			interfaceManager.InventoryPanel.MarkForRefresh();
		}
	}

	public virtual void ProcessGameEvent(RefreshMouseOverGridEvent _event)
	{
		interfaceManager.MakeMousePositionInvalid();
	}

	/// <summary>
	/// Panels about the tile the player stood on close when the player moves.
	/// </summary>
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
	}
}
