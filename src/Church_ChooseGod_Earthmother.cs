using System.Collections.Generic;

/// <summary>
/// Preparation: GodEarthmother's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Earthmother : BuildingSlot
{
    public Church_ChooseGod_Earthmother()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_Earthmother_Name");
        toolTip = TextManager.Text("Church_ChooseGod_Earthmother_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 2;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodEarthmother));
    }
}
