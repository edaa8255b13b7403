using System.Collections.Generic;

/// <summary>
/// Preparation: GodJehoraJeheyu's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Jehora : BuildingSlot
{
    public Church_ChooseGod_Jehora()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_Jehora_Name");
        toolTip = TextManager.Text("Church_ChooseGod_Jehora_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 4;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodJehoraJeheyu));
    }
}
