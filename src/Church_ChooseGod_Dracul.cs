using System.Collections.Generic;

/// <summary>
/// Preparation: GodDracul's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Dracul : BuildingSlot
{
    public Church_ChooseGod_Dracul()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_Dracul_Name");
        toolTip = TextManager.Text("Church_ChooseGod_Dracul_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 1;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodDracul));
    }
}
