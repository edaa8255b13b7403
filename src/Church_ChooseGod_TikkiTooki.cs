using System.Collections.Generic;

/// <summary>
/// Preparation: GodTikkiTooki's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_TikkiTooki : BuildingSlot
{
    public Church_ChooseGod_TikkiTooki()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_TikkiTooki_Name");
        toolTip = TextManager.Text("Church_ChooseGod_TikkiTooki_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 7;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodTikkiTooki));
    }
}
