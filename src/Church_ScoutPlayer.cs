using System.Collections.Generic;

/// <summary>
/// The demo church's scout: shows what the church offers, with nothing taken into the run.
/// </summary>
public class Church_ScoutPlayer : BuildingSlot
{
    public Church_ScoutPlayer()
        : base()
    {
        listText = TextManager.Text("Church_ScoutPlayer_Name");
        toolTip = TextManager.Text("Church_ScoutPlayer_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 9;
        cost = 0;
    }
}
