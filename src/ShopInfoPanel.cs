/*
 * Shows a shop's item in one shared panel that has a buy button and a compare button. Both static
 * CreateNew overloads build the panel only once and keep it in myPanel; later calls reuse it. The
 * overload that takes a shop binds that shop, refreshes the panel and turns buying on.
 * RefreshPanel copies the shop's name and item into the child widgets and decides whether buying
 * is possible, and Destroy parks the panel off-screen instead of freeing it.
 */
using UnityEngine;

public class ShopInfoPanel : InfoPanelBase
{
	protected ItemInfoPanel itemInfo;

	protected TextMeshBase shopText;

	protected StatDisplay goldDisplay;

	protected StatBarDisplay goldBar;

	protected ButtonBase buyButton;

	protected ButtonBase compareButton;

	protected bool buyingAllowed;

	protected ShopInteraction shop;

	/// <summary>
	/// The single shared instance. Once it is set, each CreateNew call returns it, so PopulatePanel
	/// builds the child widgets only on the first call.
	/// </summary>
	private static ShopInfoPanel myPanel;

	public ShopInteraction Shop
	{
		get { return this.shop; }
	}

	public StatBarDisplay GoldBar
	{
		get
		{
			return this.goldBar;
		}
	}

	public bool BuyingAllowed
	{
		get
		{
			return this.buyingAllowed;
		}
		set
		{
			this.buyingAllowed = value;
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static ShopInfoPanel CreateNew()
	{
		if (ShopInfoPanel.myPanel == null)
		{
			GameObject target = new GameObject();
			ShopInfoPanel shopInfoPanel = (ShopInfoPanel)target.AddComponent(typeof(ShopInfoPanel));
			shopInfoPanel.name = "ShopInfoPanel";
			shopInfoPanel.PopulatePanel();
			ShopInfoPanel.myPanel = shopInfoPanel;
		}
		// Unlike the other overload, this one neither binds a shop nor refreshes. It only moves
		// the panel to (-100, -100), so shop keeps whatever an earlier call set, or null on first
		// creation.
		ShopInfoPanel.myPanel.transform.position = new Vector3(-100f, -100f, 0f);
		return ShopInfoPanel.myPanel;
	}

	public static ShopInfoPanel CreateNew(ShopInteraction _shop)
	{
		if (ShopInfoPanel.myPanel == null)
		{
			GameObject target = new GameObject();
			ShopInfoPanel shopInfoPanel = (ShopInfoPanel)target.AddComponent(typeof(ShopInfoPanel));
			shopInfoPanel.name = "ShopInfoPanel";
			shopInfoPanel.PopulatePanel();
			ShopInfoPanel.myPanel = shopInfoPanel;
		}
		// The shop must be set before RefreshPanel, because RefreshPanel reads shop.shopName and
		// shop.item.
		ShopInfoPanel.myPanel.shop = _shop;
		ShopInfoPanel.myPanel.RefreshPanel();
		ShopInfoPanel.myPanel.BuyingAllowed = true;
		return ShopInfoPanel.myPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29699, 6.9333334f, 9.6f);
		this.SetBackground(background);
		this.spriteNumber = 3;
		this.shopText = TextMeshBase.CreateNew("fonts/PortCred_16");
		base.AddChild(this.shopText);
		// Centres the title horizontally, shifted 0.5 to the right, just below the top edge.
		// RefreshPanel repeats this because the text width changes with the shop name.
		this.shopText.transform.localPosition = new Vector3(this.Width / 2f - this.shopText.Width / 2f + 0.5f, this.Height - 0.3f, -0.1f);
		this.itemInfo = ItemInfoPanel.CreateNew(ItemInfoDisplayType.shop_full, 5.5f, 6.55f, 6.55f);
		base.AddChild(this.itemInfo);
		this.itemInfo.transform.localPosition = new Vector3(1.14f, 1.65f, -0.1f);
		this.buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Shop_Buy"), 0, "fonts/DDCalli_18");
		base.AddChild(this.buyButton);
		this.buyButton.transform.localPosition = new Vector3(1.1f, 0.7f, -1f);
		this.compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		// The compare button's event is fixed, so it is added here once. The buy button's event
		// carries the current shop, so RefreshPanel adds it instead.
		this.compareButton.AddEvent(InputEventType.MouseRelease, typeof(InventoryCompareEvent), new object[0]);
		base.AddChild(this.compareButton);
		this.compareButton.transform.localPosition = new Vector3(4f, 0.7f, -0.5f);
		this.tabImageNum = 3078;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// Goes through the enabled check, so interacting follows the same gold, space and
		// buyingAllowed rule as a click.
		if (this.buyButton.ButtonEnabled)
		{
			this.buyButton.FireEvent(InputEventType.MouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		this.shopText.Text = "!#0.24,0.12,0#!" + this.shop.shopName;
		this.shopText.transform.localPosition = new Vector3(this.Width / 2f - this.shopText.Width / 2f + 0.5f, this.Height - 0.3f, -0.1f);
		this.itemInfo.ChangeItem(this.shop.item);
		// Events are cleared before the ShopPickupEvent is added, so each refresh rebinds the
		// button to the shop set at that moment.
		this.buyButton.ClearAllEvents();
		this.buyButton.AddEvent(InputEventType.MouseRelease, typeof(ShopPickupEvent), new object[]
		{
			this.shop
		});
		// Buying needs inventory room, buyingAllowed and enough gold. For example, with 40 gold
		// and an item worth 50 the button is disabled even if there is room. Gold exactly equal to
		// the value is enough, because the test is a strict less-than.
		bool canBuy = GameManager.player.Inventory.CanAddItem(this.shop.item) & this.buyingAllowed;
		if (GameManager.player.Gold < this.shop.item.Value)
		{
			canBuy = false;
		}
		this.buyButton.ButtonEnabled = canBuy;
		this.itemInfo.RefreshPanel();
	}

	public override void Destroy()
	{
		// The object stays alive so CreateNew can reuse it. RemoveOn is set again so the panel is
		// still removed on a move event after it is shown next time.
		base.transform.position = new Vector3(-100f, -100f, 0f);
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}
}
