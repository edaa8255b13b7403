using System.Collections.Generic;

/// <summary>
/// Preparation: summons more shops into the dungeon.
/// </summary>
public class Bazaar_SummonShop : BuildingSlot
{
    public Bazaar_SummonShop()
        : base()
    {
        listText = TextManager.Text("Bazaar_SummonShop_Name");
        toolTip = TextManager.Text("Bazaar_SummonShop_ToolTip");
        spriteNumber = (int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + 5;
        cost = 150;
    }

    /// <summary>
    /// Two more item shops in the run.
    /// </summary>
    public override void PrepareRun()
    {
        InfoCarrier.GetInfoCarrier().ShopCount += 2;
    }
}
