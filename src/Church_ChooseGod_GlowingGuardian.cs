using System.Collections.Generic;

/// <summary>
/// Preparation: GodGlowingGuardian's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_GlowingGuardian : BuildingSlot
{
    public Church_ChooseGod_GlowingGuardian()
        : base()
    {
        listText = TextManager.Text("Church_ChooseGod_GlowingGuardian_Name");
        toolTip = TextManager.Text("Church_ChooseGod_GlowingGuardian_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + 3;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<System.Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(typeof(GodGlowingGuardian));
    }
}
