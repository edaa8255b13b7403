using System.Collections.Generic;

/// <summary>
/// Upgrade preview: the next church level lets a god be chosen for the run.
/// </summary>
public class Church_ChooseGod : BuildingSlot
{
    public Church_ChooseGod()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_Name");
        toolTip = TextManager.Text("Church_ChooseGod_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET;
        cost = 0;
    }
}
