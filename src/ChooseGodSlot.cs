using System;
using System.Collections.Generic;

/// <summary>
/// Preparation: the god's altar is sure to be in the dungeon. Texts _key_Name and _key_ToolTip,
/// the altar's picture _altarNumber on the altar sheet.
/// </summary>
public class ChooseGodSlot : BuildingSlot
{
    protected Type godType;

    public ChooseGodSlot(string _key, int _altarNumber, Type _godType)
        : base()
    {
        godType = _godType;
        listText = TextManager.Text(_key + "_Name");
        toolTip = TextManager.Text(_key + "_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ALTAR_SHEET + _altarNumber;
        cost = 100;
    }

    /// <summary>
    /// The run's gods become this one alone, so its altar is the one placed.
    /// </summary>
    public override void PrepareRun()
    {
        List<Type> gods = InfoCarrier.GetInfoCarrier().GodTypes;
        gods.Clear();
        gods.Add(godType);
    }
}
