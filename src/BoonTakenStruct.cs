/// <summary>
/// A boon taken during the run, as the score screen lists it: icon and tooltip.
/// </summary>
public struct BoonTakenStruct
{
    public int spriteNumber;
    public string toolTip;
}
