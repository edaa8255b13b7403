using System.Collections.Generic;

/// <summary>
/// Preparation: an apothecary. The dungeon builder places an extra potion shop for it.
/// </summary>
public class Bazaar_Apothecary : BuildingSlot
{
    public Bazaar_Apothecary()
        : base()
    {
        listText = TextManager.Text("Bazaar_Apothecary_Name");
        toolTip = TextManager.Text("Bazaar_Apothecary_ToolTip");
        spriteNumber = (int)SpriteNumberBase.POTION_SHEET + 1;
        cost = 100;
    }
}
