/// <summary>
/// Shops: places item shops and potion sellers, and sells: the price is the item's Value, the item
/// goes into the inventory, and each shop sells once, then goes.
/// </summary>
public class ShopInteractionHandler : GameEventHandler
{
    public ShopInteractionHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(ShopSpawnEvent));
        typeList.Add(typeof(PotionShopSpawnEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(PotionShopPickupEvent));
        typeList.Add(typeof(InventoryCompareEvent));
    }

    /// <summary>
    /// The shop panel's Compare: a bubble over the shop lists what the player carries of the shop
    /// item's kind (physical or magical), each with its description.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryCompareEvent _event)
    {
        // Compare acts only while a shop panel with a shop set is on top of the panel stack;
        // otherwise nothing shows.
        ShopInfoPanel panel = GameManager.interfaceManager.PanelStack.CurrentPanel as ShopInfoPanel;
        if (panel == null || panel.Shop == null)
            return;
        ShopInteraction shop = panel.Shop;
        // Keeps only the Physical and Magical bits: a Physical shop item gives kind Physical, and
        // an item with neither bit gives 0, which matches nothing and shows the nothing-carried
        // text.
        InventoryItemType kind = shop.item.ItemType & (InventoryItemType.Physical | InventoryItemType.Magical);
        string text = string.Empty;
        foreach (InventoryItem carried in GameManager.player.Inventory.GetAllItems())
        {
            // Any shared bit counts, so a carried item flagged both Physical and Magical is listed
            // for either kind.
            if ((carried.ItemType & kind) != 0)
                text += "\n" + carried.Name + ": " + carried.Description;
        }
        // Each entry starts with a newline, so the header is followed by one line per matching
        // item.
        text = (text.Length > 0) ? TextManager.getTextManager().GetText("UI_Compare_Carried") + text : TextManager.getTextManager().GetText("UI_Compare_Nothing");
        // Anchored at the shop cell's centre in world space: a level at (10, 0) with the shop at
        // cell (3, 4) gives (13.5, 4.5).
        UnityEngine.Vector2 anchor = new UnityEngine.Vector2(shop.ParentLevel.transform.position.x + shop.gridX + 0.5f, shop.ParentLevel.transform.position.y + shop.gridY + 0.5f);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(SpeechBubblePanel.CreateNew(text, null, ImageAlign.left, anchor), 0.3f));
    }

    public virtual void ProcessGameEvent(ShopSpawnEvent _event)
    {
        if (_event.item == null)
            return;
        Place(new ShopInteraction(_event.item), _event, RandomType.ShopPlacement);
    }

    public virtual void ProcessGameEvent(PotionShopSpawnEvent _event)
    {
        // The potion shop's item is read straight after construction; a shop built without one is
        // dropped unplaced.
        PotionShopInteraction shop = new PotionShopInteraction();
        if (shop.item == null)
            return;
        Place(shop, _event, RandomType.PotionShopPlacement);
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        ShopInteraction shop = _event.shop;
        // A failed buy leaves the shop open for another try; a spent shop ignores the event.
        if (shop.spent || !Buy(shop.item))
            return;
        // SilverTinkerHandler reads this flag on the same ShopPickupEvent to count a purchase.
        shop.spent = true;
        CloseShop(shop);
    }

    public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
    {
        PotionShopInteraction shop = _event.shop;
        if (shop.spent || !Buy(shop.item))
            return;
        shop.spent = true;
        CloseShop(shop);
    }

    /// <summary>
    /// Gold and room are checked again here, as the buy button may be pressed after either
    /// changed.
    /// </summary>
    protected bool Buy(InventoryItem _item)
    {
        PlayerObject player = GameManager.player;
        // Equal gold is enough: 20 gold buys an item of Value 20. Any failure only queues the
        // failure sound.
        if (_item == null || player.Gold < _item.Value || !player.Inventory.CanAddItem(_item))
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return false;
        }
        // Gold, item and sound go out as queued events, so the player's gold and inventory change
        // when those are processed, not here.
        EventManager.AddEvent(new SpendGoldEvent(player, _item.Value));
        EventManager.AddEvent(new InventoryAddItemEvent(player, _item));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
        return true;
    }

    protected void CloseShop(PickupBase _shop)
    {
        GridLevel level = _shop.ParentLevel != null ? _shop.ParentLevel : GameManager.gridManager.CurrentGrid;
        level.RemovePickup(_shop.gridX, _shop.gridY, _shop);
        _shop.Kill();
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
    }

    protected void Place(PickupBase _shop, SpawnPickupEventBase _event, RandomType _randomType)
    {
        // A gridX of -1 means no cell was given; a random clear cell is drawn and written into the
        // event.
        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(_randomType);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, _randomType);
        }
        // The event is left holding the cell actually used, even when the search moved it.
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;
        _shop.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
