using System;
using System.Collections.Generic;

/// <summary>
/// A potion seller offering up to three of the run's potion types (InfoCarrier.PotionItemTypes).
/// The buyer's pick is set in item before PotionShopPickupEvent is raised.
/// </summary>
public class PotionShopInteraction : PickupInteraction
{
    public const int MaxPotions = 3;

    public List<InventoryItem> items;
    public InventoryItem item;
    public string shopName;
    public bool spent;

    public PotionShopInteraction()
        : base()
    {
        items = new List<InventoryItem>();
        shopName = TextManager.getTextManager().GetText("PotionShopInteraction_Name");
        spent = false;

        List<Type> types = new List<Type>(InfoCarrier.GetInfoCarrier().PotionItemTypes);
        while (types.Count > 0 && items.Count < MaxPotions)
        {
            int index = Recipe.Range(0, types.Count, RandomType.ShopItemChoice);
            items.Add((InventoryItem)InstanceBuilder.Build(types[index]));
            types.RemoveAt(index);
        }
        item = items.Count > 0 ? items[0] : null;
        SetGraphic((int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + 6);
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return PotionShopInfoPanel.CreateNew(this);
    }
}
