using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The gameplay interface's events, registered by InterfaceManager: tab changes and refreshes of
/// the panel stack, popups (registered, unregistered, closed), panels that go when the player
/// moves, and button tooltips.
/// </summary>
public class InterfaceHandler : GameEventHandler
{
	protected InterfaceManager interfaceManager;

	protected List<InfoPanelBase> popups = new List<InfoPanelBase>();

	// Plain tooltip: a line of text on a small bordered back.
	protected TextMeshBase tooltipText;
	protected SpriteBase tooltipBack;
	protected WindowTooltipPanel windowTooltipPanel;

	protected const float TOOLTIP_Z = -8f;
	protected const float TOOLTIP_WIDTH = 8f;
	protected const float TOOLTIP_MARGIN = 0.3f;

	public int PopupCount
	{
		get
		{
			popups.RemoveAll(p => p == null);
			return popups.Count;
		}
	}

	public InterfaceHandler(InterfaceManager _interfaceManager)
	{
		interfaceManager = _interfaceManager;

		typeList.Add(typeof(UIChangeTabEvent));
		typeList.Add(typeof(UIRefreshTabPanelsEvent));
		typeList.Add(typeof(UIRegisterPopupPanelEvent));
		typeList.Add(typeof(UIUnregisterPopupPanelEvent));
		typeList.Add(typeof(UIClosePanelEvent));
		typeList.Add(typeof(RefreshMouseOverGridEvent));
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(ShowMouseOverButtonEvent));
		typeList.Add(typeof(ShowWindowTooltipEvent));
		typeList.Add(typeof(HideMouseOverButtonEvent));
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(InventoryReAddItemEvent));
		typeList.Add(typeof(InventoryRemoveItemEvent));
		typeList.Add(typeof(InventoryUseItemEvent));
		typeList.Add(typeof(UIChoosePotionEvent));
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

	public virtual void ProcessGameEvent(ShowMouseOverButtonEvent _event)
	{
		if (_event.button == null || string.IsNullOrEmpty(_event.tooltip))
		{
			return;
		}
		HideWindowTooltip();

		if (tooltipText == null)
		{
			tooltipText = TextMeshBase.CreateNew("fonts/DDCalli_18", Color.white);
			tooltipText.name = "Tooltip";
		}
		tooltipText.Width = TOOLTIP_WIDTH;
		tooltipText.Text = _event.tooltip;
		tooltipText.Visible = true;

		float backWidth = tooltipText.Width + TOOLTIP_MARGIN * 2f;
		float backHeight = tooltipText.Height + TOOLTIP_MARGIN * 2f;
		if (tooltipBack != null)
		{
			tooltipBack.Destroy();
		}
		tooltipBack = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), backWidth, backHeight, 3, 3, false);
		tooltipBack.SetColor(new Color(0f, 0f, 0f, 0.8f));

		Vector3 corner = TooltipCorner(_event.button, backWidth, backHeight);
		tooltipBack.transform.position = new Vector3(corner.x, corner.y, TOOLTIP_Z);
		// The text's pivot is its top-left corner.
		tooltipText.transform.position = new Vector3(corner.x + TOOLTIP_MARGIN, corner.y + backHeight - TOOLTIP_MARGIN, TOOLTIP_Z - 0.1f);
	}

	public virtual void ProcessGameEvent(ShowWindowTooltipEvent _event)
	{
		if (_event.tooltip == null || _event.tooltip.sprite == null)
		{
			return;
		}
		HidePlainTooltip();
		if (windowTooltipPanel == null)
		{
			windowTooltipPanel = WindowTooltipPanel.CreateNew();
		}
		windowTooltipPanel.Visible = true;
		windowTooltipPanel.ShowTooltip(_event.tooltip);
	}

	public virtual void ProcessGameEvent(HideMouseOverButtonEvent _event)
	{
		HideTooltips();
	}

	protected void HideTooltips()
	{
		HidePlainTooltip();
		HideWindowTooltip();
	}

	private void HidePlainTooltip()
	{
		if (tooltipText != null)
		{
			tooltipText.Visible = false;
			tooltipText.MoveOffScreen();
		}
		if (tooltipBack != null)
		{
			tooltipBack.Destroy();
			tooltipBack = null;
		}
	}

	private void HideWindowTooltip()
	{
		if (windowTooltipPanel != null)
		{
			windowTooltipPanel.MoveOffScreen();
		}
	}

	/// <summary>
	/// Bottom-left corner of a tooltip docked against the button as the button asks, kept on the
	/// 26.67 by 20 unit screen.
	/// </summary>
	protected Vector3 TooltipCorner(ButtonBase _button, float _width, float _height)
	{
		Vector3 buttonPos = _button.transform.position;
		float x;
		switch (_button.ToolTipHorizontalDock)
		{
			case ToolTipHDock.LeftOut:
				x = buttonPos.x - _width;
				break;
			case ToolTipHDock.LeftIn:
				x = buttonPos.x;
				break;
			case ToolTipHDock.RightIn:
				x = buttonPos.x + _button.Width - _width;
				break;
			case ToolTipHDock.RightOut:
				x = buttonPos.x + _button.Width;
				break;
			default:
				x = buttonPos.x + _button.Width / 2f - _width / 2f;
				break;
		}

		float y;
		switch (_button.ToolTipVerticalDock)
		{
			case ToolTipVDock.Bottom:
				y = buttonPos.y - _height;
				break;
			case ToolTipVDock.Center:
				y = buttonPos.y + _button.Height / 2f - _height / 2f;
				break;
			default:
				y = buttonPos.y + _button.Height;
				break;
		}

		x = Mathf.Clamp(x, 0f, 26.666666f - _width);
		y = Mathf.Clamp(y, 0f, 20f - _height);
		return new Vector3(x, y, TOOLTIP_Z);
	}
}
