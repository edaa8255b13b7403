/*
 * Builds and refreshes one potion shop panel that every PotionShopInteraction shares. CreateNew
 * makes the panel once and parks it off screen. The overload that takes a shop binds the panel to
 * it and calls RefreshPanel, which rebuilds the potion buttons from shop.items and decides whether
 * Buy is enabled. Clicking a potion raises UIChoosePotionEvent for that shop and potion, while Buy
 * and the interact action both raise PotionShopPickupEvent. Children built once in PopulatePanel
 * persist between shops, because Destroy only moves the panel away.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The potion seller's panel: a button for each potion on offer, the chosen potion's details and
/// a Buy button that raises PotionShopPickupEvent for the chosen one. One shared panel, parked
/// off screen when not in use.
/// </summary>
public class PotionShopInfoPanel : InfoPanelBase
{
	protected PotionShopInteraction shop;
	protected TextMeshBase shopText;
	protected ItemInfoPanel itemInfo;
	protected PaperTextButton buyButton;
	/// <summary>
	/// Parallel lists with one entry per slot, up to MaxPotions; a null sprite means that slot
	/// shows no potion icon.
	/// </summary>
	protected List<ButtonBase> potionButtons = new List<ButtonBase>();
	protected List<SpriteBase> potionSprites = new List<SpriteBase>();

	/// <summary>
	/// Static, so every shop reuses one panel; it is built and populated only while this is null.
	/// </summary>
	private static PotionShopInfoPanel myPanel;

	protected const float POTION_BUTTON_SIZE = 1.4f;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	/// <summary>
	/// The shared panel, off screen and not bound to a shop.
	/// </summary>
	public static PotionShopInfoPanel CreateNew()
	{
		if (myPanel == null)
		{
			myPanel = new GameObject("PotionShopInfoPanel").AddComponent<PotionShopInfoPanel>();
			myPanel.PopulatePanel();
		}
		myPanel.transform.position = new Vector3(-100f, -100f, 0f);
		return myPanel;
	}

	public static PotionShopInfoPanel CreateNew(PotionShopInteraction _shop)
	{
		CreateNew();
		myPanel.shop = _shop;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29699, 6.9333334f, 9.6f));
		spriteNumber = 3;
		tabImageNum = 3078;

		shopText = TextMeshBase.CreateNew("fonts/PortCred_16", TextDefaultColor);
		AddChild(shopText);

		// Buttons are made once for the maximum count and RefreshPanel hides the unused ones; slot
		// i sits at x = 1.2 + 1.8i, so the third button is at 4.8.
		for (int i = 0; i < PotionShopInteraction.MaxPotions; i++)
		{
			ButtonBase potionButton = ButtonBase.CreateNew(POTION_BUTTON_SIZE, POTION_BUTTON_SIZE, SpriteLoader.GetSpriteLoader().CreateBlankSprite(POTION_BUTTON_SIZE, POTION_BUTTON_SIZE, false));
			AddChild(potionButton);
			potionButton.transform.localPosition = new Vector3(1.2f + i * (POTION_BUTTON_SIZE + 0.4f), Height - 2.4f, -0.2f);
			potionButtons.Add(potionButton);
			// A null placeholder keeps potionSprites index-aligned with potionButtons.
			potionSprites.Add(null);
		}

		itemInfo = ItemInfoPanel.CreateNew(ItemInfoDisplayType.shop_full, 5.5f, 4.8f, 4.8f);
		AddChild(itemInfo);
		itemInfo.transform.localPosition = new Vector3(1.14f, 1.65f, -0.1f);

		buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Shop_Buy"), 0, "fonts/DDCalli_18");
		AddChild(buyButton);
		buyButton.transform.localPosition = new Vector3(Width / 2f - 1.4f, 0.7f, -1f);
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// Interacting buys only when Buy is enabled, and it does so by firing the button's own
		// release event.
		if (buyButton.ButtonEnabled)
		{
			buyButton.FireEvent(InputEventType.MouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// An unbound panel, from the parameterless CreateNew, keeps its previous contents.
		if (shop == null)
		{
			return;
		}

		shopText.Text = shop.shopName;
		shopText.transform.localPosition = new Vector3(Width / 2f - shopText.Width / 2f + 0.5f, Height - 0.3f, -0.1f);

		for (int i = 0; i < potionButtons.Count; i++)
		{
			ButtonBase potionButton = potionButtons[i];
			// Old handlers and icons are cleared first, so a reused panel never keeps events or
			// sprites from an earlier shop or selection.
			potionButton.ClearAllEvents();
			if (potionSprites[i] != null)
			{
				potionSprites[i].Destroy();
				potionSprites[i] = null;
			}

			// Slots past the shop's stock are hidden; with two potions, the third button moves off
			// screen.
			if (i >= shop.items.Count)
			{
				potionButton.MoveOffScreen();
				continue;
			}

			InventoryItem potion = shop.items[i];
			// The position is set again because MoveOffScreen may have moved this button on an
			// earlier refresh.
			potionButton.transform.localPosition = new Vector3(1.2f + i * (POTION_BUTTON_SIZE + 0.4f), Height - 2.4f, -0.2f);
			SpriteBase potionSprite = potion.CreateSprite(POTION_BUTTON_SIZE - 0.2f, POTION_BUTTON_SIZE - 0.2f);
			potionButton.AddChild(potionSprite);
			potionSprite.transform.localPosition = new Vector3(0.1f, 0.1f, -0.1f);
			potionSprites[i] = potionSprite;
			potionButton.ToolTip = potion.Name;
			potionButton.SetGlow(potion == shop.item);
			potionButton.AddEvent(InputEventType.MouseRelease, typeof(UIChoosePotionEvent), shop, potion);
		}

		itemInfo.ChangeItem(shop.item);

		buyButton.ClearAllEvents();
		buyButton.AddEvent(InputEventType.MouseRelease, typeof(PotionShopPickupEvent), shop);
		// Buy needs an unspent shop, a chosen potion, room in the inventory and gold of at least
		// the potion's Value; 10 gold buys a potion of Value 10.
		bool canBuy = !shop.spent && shop.item != null
			&& GameManager.player.Inventory.CanAddItem(shop.item)
			&& GameManager.player.Gold >= shop.item.Value;
		buyButton.ButtonEnabled = canBuy;
	}

	/// <summary>
	/// Parked off screen instead of destroyed, so the shared panel stays for the next shop.
	/// </summary>
	public override void Destroy()
	{
		transform.position = new Vector3(-100f, -100f, 0f);
	}
}
