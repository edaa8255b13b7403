using System.Collections.Generic;

/// <summary>
/// Preparation: a conjunction of the gods. The dungeon builder places one more altar for it.
/// </summary>
public class Church_Conjunction : BuildingSlot
{
    public Church_Conjunction()
        : base()
    {
        listText = TextManager.Text("Church_Conjunction_Name");
        toolTip = TextManager.Text("Church_Conjunction_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 8;
        cost = 150;
    }
}
