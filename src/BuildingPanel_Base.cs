using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A building's panel in the kingdom: its name and description, the upgrade on offer (what it
/// brings, its cost and a button to pay for it), the veto slots of buildings that deal in loot,
/// and the building's own sections (panels). The close button and a right click close it.
/// </summary>
public class BuildingPanel_Base : InfoPanelBase
{
	protected BuildingBase building;
	protected List<BuildingSubPanel_Base> panels;
	protected List<ButtonBase> vetoButtons = new List<ButtonBase>();
	protected BuildingPanelHandler handler;

	protected TextMeshBase titleText;
	protected TextMeshBase descriptionText;
	protected TextMeshBase upgradeText;
	protected PaperTextButton upgradeButton;
	protected PaperTextButton closeButton;
	protected TextMeshBase vetoText;
	protected List<SpriteBase> upgradeSprites = new List<SpriteBase>();
	protected List<SpriteBase> vetoSprites = new List<SpriteBase>();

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
		upgradeButton.AddEvent(InputEventType.MouseRelease, typeof(UIBuildingUpgradeEvent), building);

		vetoText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(vetoText);
		vetoText.Width = PANEL_WIDTH - MARGIN * 2f;

		closeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0, "fonts/DDCalli_18");
		AddChild(closeButton);
		closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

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
		bool vetoes = (building.SalesItemTypes & InventoryItemType.Lockerable) != (InventoryItemType)0;
		List<System.Type> vetoItems = KingdomManager.kingdom.VetoItems;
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
			System.Type vetoed = (vetoes && i < vetoItems.Count) ? vetoItems[i] : null;
			SpriteBase sprite = null;
			if (vetoed != null)
			{
				InventoryItem item = (InventoryItem)InstanceBuilder.Build(vetoed);
				sprite = item.CreateSprite(ICON_SIZE - 0.2f, ICON_SIZE - 0.2f);
				vetoButtons[i].AddChild(sprite);
				sprite.transform.localPosition = new Vector3(0.1f, 0.1f, -0.1f);
				vetoButtons[i].ToolTip = item.Name;
			}
			else
			{
				vetoButtons[i].ToolTip = textManager.GetText("Building_Veto_Empty");
			}
			vetoSprites.Add(sprite);
		}

		foreach (BuildingSubPanel_Base panel in panels)
		{
			panel.RefreshPanel();
		}
		Layout();
		MoveToCenterOfScreen(-10f);
	}

	/// <summary>
	/// Stacks the panel's parts from the top down and sizes the background to them.
	/// </summary>
	public void Layout()
	{
		// Places are worked out down from the top edge first, then lifted once the height is known.
		List<KeyValuePair<DDGameObject, Vector3>> places = new List<KeyValuePair<DDGameObject, Vector3>>();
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
			foreach (ButtonBase vetoButton in vetoButtons)
			{
				vetoButton.MoveOffScreen();
			}
		}

		foreach (BuildingSubPanel_Base panel in panels)
		{
			places.Add(Place(panel, MARGIN, y, -0.1f));
			y -= panel.Height + 0.4f;
		}

		places.Add(Place(closeButton, PANEL_WIDTH - MARGIN - closeButton.Width, y - closeButton.Height, -0.2f));
		y -= closeButton.Height + MARGIN;

		float panelHeight = -y;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, panelHeight, 1));
		backGround.transform.localPosition = new Vector3(0f, 0f, 0.1f);
		foreach (KeyValuePair<DDGameObject, Vector3> place in places)
		{
			place.Key.transform.localPosition = place.Value + new Vector3(0f, panelHeight, 0f);
		}
	}

	private static KeyValuePair<DDGameObject, Vector3> Place(DDGameObject _part, float _x, float _y, float _z)
	{
		return new KeyValuePair<DDGameObject, Vector3>(_part, new Vector3(_x, _y, _z));
	}

	/// <summary>
	/// A loot item dragged onto a veto slot; the sales handler takes it from there.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (Input.GetMouseButtonUp(1))
		{
			EventManager.AddEvent(new UIClosePanelEvent(this));
		}
		if (Input.GetMouseButtonUp(0))
		{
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
		if (handler != null)
		{
			EventManager.RemoveHandler(handler);
			handler = null;
		}
		base.Destroy();
	}
}
