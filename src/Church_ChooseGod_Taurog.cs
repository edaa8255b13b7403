using System.Collections.Generic;

/// <summary>
/// Preparation: GodTaurog's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Taurog : BuildingSlot
{
    public Church_ChooseGod_Taurog()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_Taurog_Name");
        toolTip = TextManager.Text("Church_ChooseGod_Taurog_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 6;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodTaurog));
    }
}
