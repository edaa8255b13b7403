using System.Collections.Generic;

/// <summary>
/// Preparation: the shops stock the quest items.
/// </summary>
public class Bazaar_QuestItems : BuildingSlot
{
    public Bazaar_QuestItems()
        : base()
    {
        listText = TextManager.Text("Bazaar_QuestItems_Name");
        toolTip = TextManager.Text("Bazaar_QuestItems_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ITEM_SHEET2 + 3;
        cost = 100;
    }

    /// <summary>
    /// The quest item pool joins the run's shop pool.
    /// </summary>
    public override void PrepareRun()
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        foreach (System.Type itemType in info.QuestItemPool)
        {
            if (!info.ShopItemTypes.Contains(itemType))
                info.ShopItemTypes.Add(itemType);
        }
    }
}
