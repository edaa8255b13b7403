/*
 * Shows one item's icon, name and text inside another panel. CreateNew stores the item, display
 * type and size, PopulatePanel builds the three text meshes once, and RefreshPanel places them
 * from the top down. ChangeItem swaps the item and refreshes, which remakes only the icon; the
 * DefaultColor setter needs PopulatePanel to have run.
 */
using UnityEngine;

/// <summary>
/// Picture, name and text of one item, as part of another panel: full shows the description and
/// explanation, shop_full adds the price, inventory_use shows the name and description only.
/// </summary>
public class ItemInfoPanel : InfoPanelBase
{
	protected InventoryItem item;
	protected ItemInfoDisplayType displayType;
	protected float maxHeight;

	protected SpriteBase itemSprite;
	protected TextMeshBase nameText;
	protected TextMeshBase descriptionText;
	protected TextMeshBase valueText;

	protected const float ICON_SIZE = 1.2f;
	protected const float MARGIN = 0.2f;

	/// <summary>
	/// Colour of all the panel's text.
	/// </summary>
	public Color DefaultColor
	{
		get { return textDefaultColor; }
		set
		{
			textDefaultColor = value;
			nameText.DefaultColor = value;
			descriptionText.DefaultColor = value;
			valueText.DefaultColor = value;
		}
	}

	public InventoryItem Item { get { return item; } }

	public static ItemInfoPanel CreateNew(ItemInfoDisplayType _displayType, float _width, float _height, float _maxHeight)
	{
		return CreateNew(null, _displayType, _width, _height, _maxHeight);
	}

	public static ItemInfoPanel CreateNew(InventoryItem _item, ItemInfoDisplayType _displayType, float _width, float _height, float _maxHeight)
	{
		ItemInfoPanel panel = new GameObject("Item Info Panel").AddComponent<ItemInfoPanel>();
		panel.item = _item;
		panel.displayType = _displayType;
		panel.width = _width;
		panel.height = _height;
		panel.maxHeight = _maxHeight;
		// PopulatePanel reads width, so the fields are set first, and it must run before
		// RefreshPanel, which writes to the texts it makes.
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

		nameText = TextMeshBase.CreateNew("fonts/DDCalli_24", textDefaultColor);
		AddChild(nameText);
		// The name sits right of the icon: a width of 6 leaves 6 - 1.2 - 0.4 = 4.4.
		nameText.Width = width - ICON_SIZE - MARGIN * 2f;

		descriptionText = TextMeshBase.CreateNew("fonts/DDCalli_18", textDefaultColor);
		AddChild(descriptionText);
		descriptionText.Width = width;

		valueText = TextMeshBase.CreateNew("fonts/DDCalli_18", textDefaultColor);
		AddChild(valueText);
		valueText.Width = width;
	}

	public void ChangeItem(InventoryItem _item)
	{
		item = _item;
		RefreshPanel();
	}

	/// <summary>
	/// Lays the texts out from the top edge down.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// A new icon is made on each refresh, so the old one is destroyed first.
		if (itemSprite != null)
		{
			itemSprite.Destroy();
			itemSprite = null;
		}

		if (item == null)
		{
			nameText.Text = string.Empty;
			descriptionText.Text = string.Empty;
			valueText.Text = string.Empty;
			return;
		}

		itemSprite = item.CreateSprite(ICON_SIZE, ICON_SIZE);
		AddChild(itemSprite);
		itemSprite.transform.localPosition = new Vector3(0f, height - ICON_SIZE, -0.1f);

		nameText.Text = item.Name;
		nameText.transform.localPosition = new Vector3(ICON_SIZE + MARGIN, height - MARGIN, -0.1f);

		string description = item.Description;
		// The use prompt skips the explanation; the other types add it after a blank line.
		if (displayType != ItemInfoDisplayType.inventory_use && !string.IsNullOrEmpty(item.Explanation))
		{
			description += "\n\n" + item.Explanation;
		}
		descriptionText.Text = description;
		// The description starts below the taller of the icon and the name plus a margin: height 4
		// and a name 0.6 high give 4 - 1.2 - 0.2 = 2.6.
		float top = height - Mathf.Max(ICON_SIZE, nameText.Height + MARGIN) - MARGIN;
		descriptionText.transform.localPosition = new Vector3(0f, top, -0.1f);

		if (displayType == ItemInfoDisplayType.shop_full)
		{
			valueText.Text = string.Format(textManager.GetText("UI_ItemInfo_Price"), item.Value);
			// The price sits a margin under the description, but no lower than its own height: 2.6
			// - 2.0 - 0.2 = 0.4 beats 0.3.
			valueText.transform.localPosition = new Vector3(0f, Mathf.Max(top - descriptionText.Height - MARGIN, valueText.Height), -0.1f);
		}
		else
		{
			valueText.Text = string.Empty;
		}
	}
}
