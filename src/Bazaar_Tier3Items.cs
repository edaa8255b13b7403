using System.Collections.Generic;

/// <summary>
/// Preparation: the shops stock the top tier of items.
/// </summary>
public class Bazaar_Tier3Items : BuildingSlot
{
    public Bazaar_Tier3Items()
        : base()
    {
        listText = TextManager.Text("Bazaar_Tier3Items_Name");
        toolTip = TextManager.Text("Bazaar_Tier3Items_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ITEM_SHEET3 + 2;
        cost = 200;
    }

    /// <summary>
    /// The top tier of items joins the run's shop pool.
    /// </summary>
    public override void PrepareRun()
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        foreach (System.Type itemType in info.itemTier3)
        {
            if (!info.ShopItemTypes.Contains(itemType) && !KingdomManager.kingdom.VetoItems.Contains(itemType))
                info.ShopItemTypes.Add(itemType);
        }
    }
}
